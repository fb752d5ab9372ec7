/*
 * Event handlers that keep settings controls enabled only while the matching check box or radio
 * button is checked, plus the form's release of its designer components.
 */
using System;
using System.Windows.Forms;

namespace GARVIRIA
{
    public partial class GARVIRIA : Form
    {
		private void radioButton_cfg_DinamicIP_CheckedChanged(object sender, EventArgs e)
		{
			checkButton_cfg_DinamicIP_CENC.Enabled = radioButton_cfg_DinamicIP.Checked;
		}

		private void checkBox_ch_cenc_iot_CheckedChanged(object sender, EventArgs e)
		{
			// One check box gates the TCP and timeout groups and both client/server radio buttons,
			// so they turn on and off as a set.
			groupBox_cfg_TCP.Enabled = checkBox_ch_cenc_iot.Checked;
			groupBox_cfg_Timeout.Enabled = checkBox_ch_cenc_iot.Checked;
			radioButton_cenc_client.Enabled = checkBox_ch_cenc_iot.Checked;
			radioButton_cenc_server.Enabled = checkBox_ch_cenc_iot.Checked;
		}

		private void checkBox_ch_btl_iot_CheckedChanged(object sender, EventArgs e)
		{
			groupBox_cnf_3G_btl.Enabled = checkBox_ch_btl_iot.Checked;
		}

		private void checkBox_ch_server_iot_CheckedChanged(object sender, EventArgs e)
		{
			groupBox_cfg_TCP.Enabled = checkBox_ch_cenc_iot.Checked;
			groupBox_cfg_Timeout.Enabled = checkBox_ch_cenc_iot.Checked;
		}

		private void checkBox_ch_mqtt_iot_CheckedChanged(object sender, EventArgs e)
		{
			groupBox_cnf_iot_mqtt.Enabled = checkBox_ch_mqtt_iot.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose call, not from the finalizer
			// path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
