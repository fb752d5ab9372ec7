/*
 * Builds configuration or command SMS texts from the meter settings and sends them through a GSM
 * modem connection, one part at a time, then moves through the phone list as the meters reply. The
 * constructor creates the timers, loads the saved meter settings, connection settings and phone
 * numbers from the per-user settings folder, and fills the controls. AcceptSettings must run
 * before any sending, because SendSms, ProcessIncomingMessage and ProcessDirectMessage read
 * convertedSmsList and messToSendIdx. messToSendIdx is the shared counter of the next part to
 * send. Each sent part advances it, and AcceptSettings, ResetToInitialState and the end of a
 * direct exchange set it back to 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

using ModemComm.GsmCommunication;
using ModemComm.PduConverter;
using SMStextCreator;

namespace GARVIRIA
{
	public partial class GARVIRIA : Form
	{
		private const int MAX_SMS_ON_SIM = 10;
		private const byte ASCII_STX = 2;
		// Отметка результата после номера в списке телефонов
		private const string NUMBER_MARK = " - ";

		private MeterSettings meterSettings = new MeterSettings();
		private ConnectionSettings connectionSettings = new ConnectionSettings();
		private GsmConnection connection;
		private Comm comm = new Comm();
		private MEK mek = new MEK();
		private bool isDirectMode = false;
		/// <summary>
		/// Same count and order as rawSmsList: item i is GetConvertedSms applied to raw item i, and
		/// these are the texts that are actually sent.
		/// </summary>
		private List<string> convertedSmsList;
		private List<string> rawSmsList;
		/// <summary>
		/// Index of the next part in convertedSmsList; callers send
		/// convertedSmsList[messToSendIdx++], so after a send it also counts the parts already
		/// sent.
		/// </summary>
		private int messToSendIdx = 0;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Timer DirectTimer;
		/// <summary>
		/// Countdown for a reply, refilled from numericUpDown_WaitInterval by ResetToInitialState
		/// and after each further part is sent.
		/// </summary>
		private int waitInterval;
		private bool timerOff;
		private int oldSmsQuantity;
		private int oldSmsQuantityAll;
		private string DirectReceiveMessage = "";
		private int DirectTimeout;
		private OnModemConnected onModemConnected;
		private OnModemDisconnected onModemDisconnected;
		private string appSettingsFolder;
		private string lastMeterSettingsFilename;
		private string lastConnectionSettingsFilename;
		private string phonesFilename;

		public GARVIRIA()
		{
			InitializeComponent();
			comboBox_ComPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_ComPort_SelectedIndexChanged);

			components = new System.ComponentModel.Container();
			// The reply timer ticks once a second; DirectTimer gets no interval here.
			timer = new System.Windows.Forms.Timer(components);
			timer.Interval = 1000;
			timer.Tick += new System.EventHandler(this.timer_Tick);
			DirectTimer = new System.Windows.Forms.Timer(components);
			DirectTimer.Tick += new System.EventHandler(this.directTimer_Tick);

			onModemConnected = new OnModemConnected(ModemConnected);
			onModemDisconnected = new OnModemDisconnected(ModemDisconnected);

			// Settings live in a per-user application data subfolder; CreateDirectory leaves an
			// existing folder as it is.
			appSettingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARVIRIA");
			Directory.CreateDirectory(appSettingsFolder);
			lastMeterSettingsFilename = Path.Combine(appSettingsFolder, "LastMeterSettings.dat");
			lastConnectionSettingsFilename = Path.Combine(appSettingsFolder, "LastConnectionSettings.dat");
			phonesFilename = Path.Combine(appSettingsFolder, "Phones.txt");

			// Band index 0 is set first, so it remains when the saved work mode is rejected by
			// SetModemMode, which then leaves the band untouched.
			comboBox_cfg_Band.SelectedIndex = 0;
			// One try covers all three files: an exception while loading meter settings skips the
			// connection settings and the phones, and the message only goes to the report.
			try
			{
				if (File.Exists(lastMeterSettingsFilename))
				{
					meterSettings = (MeterSettings)LoadFromBinaryFile(lastMeterSettingsFilename);
					ApplyMeterSettings();
				}
				if (File.Exists(lastConnectionSettingsFilename))
					connectionSettings = (ConnectionSettings)LoadFromBinaryFile(lastConnectionSettingsFilename);
				if (File.Exists(phonesFilename))
					LoadPhoneNumbers(phonesFilename, false);
			}
			catch (Exception e)
			{
				WriteReport(e.Message);
			}

			// Filled from the loaded connection settings, or from a fresh ConnectionSettings when
			// the file was missing or failed to load.
			comboBox_ComPort.Text = connectionSettings.Port;
			comboBox_BaudRate.Text = connectionSettings.BaudRate.ToString();
			textBox_Timeout.Text = connectionSettings.Timeout.ToString();
			numericUpDown_WaitInterval.Value = connectionSettings.WaitResponse;
			comboBox_MessageStorage.SelectedIndex = connectionSettings.SMSstorage;
			comboBox_MeterCom.SelectedIndex = connectionSettings.Comm;
			comboBox_Storage.SelectedIndex = 0;
		}

		private void WriteReport(string report)
		{
			// Every report is appended to the log box, and the status bar shows only the latest
			// one.
			textBox_ReadSms.AppendText(report + Environment.NewLine);
			toolStripStatusLabel.Text = report;
		}

		/// <summary>
		/// Ends a wait for a reply: the timer stops and the send controls are usable again. The
		/// send button stays usable only while at least one of the two configuration parts is
		/// selected for sending.
		/// </summary>
		private void ResetToInitialState()
		{
			timer.Stop();
			waitInterval = (int)numericUpDown_WaitInterval.Value;
			label_RemainingTime.Visible = false;
			// The wait interval stays locked while "don't start timer" is checked.
			if (!checkBox_DontStartTimer.Checked)
				numericUpDown_WaitInterval.Enabled = true;
			checkBox_DontStartTimer.Enabled = true;
			listBox_Phones.Enabled = true;
			comboBox_Number.Enabled = true;
			button_StopTimer.Visible = false;
			button_Abort.Visible = false;
			messToSendIdx = 0;
			button_SendParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
			button_SendCommand.Enabled = true;
		}

		#region Settings and command messages
		/// <summary>
		/// cmd == -1 builds the settings messages, otherwise the message of the command cmd with
		/// its argument param.
		/// </summary>
		private bool AcceptSettings(int cmd, string param)
		{
			// When the check fails the lists and the counter keep their previous contents.
			if (!CheckMeterSettings())
				return false;

			// The argument is true when a command is built and false for settings.
			SmsTextCreator smsTextCreator = new SmsTextCreator(meterSettings.CreateMeterSettingsList(cmd != -1));
			eModuleType gsmType = (eModuleType)meterSettings.ModuleType;
			if (cmd == -1)
				rawSmsList = smsTextCreator.GetSmsList(gsmType, textBox_cfg_ApnUser.MaxLength);
			else
				rawSmsList = smsTextCreator.GetSmsList(gsmType, cmd.ToString(), param);
			convertedSmsList = rawSmsList.ConvertAll(smsTextCreator.GetConvertedSms);

			comboBox_SmsNum.Items.Clear();
			// Parts are numbered from 1 for the user: three parts give the items 1, 2 and 3, and
			// the selector is disabled when there is only one part.
			for (int i = 0; i < rawSmsList.Count; i++)
				comboBox_SmsNum.Items.Add(i + 1);
			comboBox_SmsNum.Enabled = rawSmsList.Count > 1;
			if (rawSmsList.Count > 0)
				comboBox_SmsNum.SelectedIndex = 0;
			else
				textBox_TextSms.Clear();
			// Any later send starts again from the first part.
			messToSendIdx = 0;
			return true;
		}

		private void ApplyMeterSettings()
		{
			// ModuleType is used directly as the combo index, which matches the GsmType values.
			comboBox_GsmType.SelectedIndex = meterSettings.ModuleType;
			checkBox_sendMainCfg.Checked = meterSettings.SendMainSettings;
			checkBox_sendUserCfg.Checked = meterSettings.SendUserSettings;
			textBox_cfg_AdminPass.Text = meterSettings.AdminPassword;

			// The band goes into the high four bits and the work mode into the low four: GsmBand 2
			// and WorkMode 3 give 0x23. SetModemMode splits them back only while both are in
			// 0..15.
			SetModemMode((eModemMode)((meterSettings.GsmBand << 4) | meterSettings.WorkMode));
			textBox_cfg_ApnName.Text = meterSettings.AccessPointName;
			textBox_cfg_ApnUser.Text = meterSettings.AccessPointLogin;
			textBox_cfg_ApnPass.Text = meterSettings.AccessPointPassword;
			textBox_cfg_IP.Text = meterSettings.IPaddress;
			textBox_cfg_Port.Text = meterSettings.TCPport;
			numericUpDown_cfg_Timeout.Value = Convert.ToDecimal(meterSettings.Period);
			numericUpDown_cfg_TimeInit.Value = meterSettings.TimeReInitClock;
			textBox_cfg_NewAdminPass.Text = meterSettings.NewAdminPassword;

			// Settings3G has two layouts. For 3G the low four bits are the network index and bits
			// 0x10 to 0x80 are flags. For IoT it uses bits 0x01 to 0x08. For any other module type
			// these controls keep their current state.
			byte settings3G = meterSettings.Settings3G;
			if (meterSettings.ModuleType == (int)GsmType.GSM_3G)
			{
				textBox_cfg_3G_server_port.Text = meterSettings.TCPPortServer;
				comboBox_3g_network.SelectedIndex = settings3G & 0x0F;
				checkBox_ch_csd.Checked = (settings3G & 0x10) != 0;
				checkBox_ch_server.Checked = (settings3G & 0x20) != 0;
				checkBox_ch_cenc.Checked = (settings3G & 0x40) != 0;
				checkBox_ch_btl.Checked = (settings3G & 0x80) != 0;
			}
			if (meterSettings.ModuleType == (int)GsmType.GSM_IoT)
			{
				// Either bit 0x01 or bit 0x08 turns CENC on; 0x08 alone selects the server mode.
				// For example, 0x01 gives CENC on as client, and 0x09 gives CENC on as server.
				checkBox_ch_cenc_iot.Checked = (settings3G & 0x09) != 0;
				radioButton_cenc_server.Checked = (settings3G & 0x08) != 0;
				radioButton_cenc_client.Checked = !radioButton_cenc_server.Checked;
				checkBox_ch_mqtt_iot.Checked = (settings3G & 0x02) != 0;
				checkBox_ch_btl_iot.Checked = (settings3G & 0x04) != 0;
			}
			textBox_cfg_3G_btl_ip.Text = meterSettings.BtlServer;
			textBox_cfg_3G_btl_port.Text = meterSettings.BtlPort;
			textBox_cfg_iot_mqtt_ip.Text = meterSettings.MQTTServer;
			textBox_cfg_iot_mqtt_port.Text = meterSettings.MQTTPort;
			textBox_cfg_iot_mqtt_name.Text = meterSettings.MQTTName;
			textBox_cfg_iot_mqtt_password.Text = meterSettings.MQTTPassword;
			textBox_cfg_iot_mqtt_topic.Text = meterSettings.MQTTTopic;

			checkBox_cfg_Bluetooth.Checked = meterSettings.BluetoothEnable;
			textBox_cfg_BT_pin.Text = meterSettings.BluetoothPin;
			checkBox_cfg_NTP.Checked = meterSettings.ConfigNtp;
			checkBox_cfg_Geo.Checked = meterSettings.ConfigGeo;
			checkBox_cfg_Narodmon.Checked = meterSettings.ConfigNarodmon;
			checkBox_cfg_NtpSwitch.Checked = meterSettings.NtpEnable;
			numericUpDown_cfg_Ntp_Period.Value = meterSettings.NtpUpdatePeriod;
			numericUpDown_cfg_Ntp_Zone.Value = meterSettings.NtpTimeZone;
			textBox_cfg_Ntp_Url.Text = meterSettings.NtpServerAddress;
			checkBox_cfg_GeoSwitch.Checked = meterSettings.GeoEnable;
			numericUpDown_cfg_Geo_Period.Value = meterSettings.GeoUpdatePeriod;
			checkBox_cfg_NarodmonSwitch.Checked = meterSettings.NarodmonEnable;
			numericUpDown_cfg_Narodmon_Period.Value = meterSettings.NarodmonUpdatePeriod;
			textBox_cfg_Narodmon_Url.Text = meterSettings.NarodmonServer;
			textBox_cfg_Narodmon_Port.Text = meterSettings.NarodmonPort;

			textBox_cfg_UserPass.Text = meterSettings.UserPassword;
			textBox_cfg_NewUserPass.Text = meterSettings.NewUserPassword;
			textBox_cfg_UserNumber.Text = meterSettings.UserNumber;
			checkBox_cfg_CheckUserPass.Checked = meterSettings.AllowUserCmd;
			checkBox_cfg_BalanceEnable.Checked = meterSettings.BalanceEnable;
			numericUpDown_cfg_BalanceUpdatePeriod.Value = meterSettings.BalanceUpdatePeriod;
			textBox_cfg_BalanceUssd.Text = meterSettings.BalanceUssd;
			textBox_cfg_BalanceTemplate.Text = meterSettings.BalanceTemplate;
			numericUpDown_cfg_BalanceTreshold.Value = meterSettings.BalanceTreshold;
			checkBox_cfg_AutoInfoEnable.Checked = meterSettings.AutoInfoEnable;
			// The period type is stored from 1 and the combo counts from 0; a stored 0 gives index
			// -1, which clears the selection.
			comboBox_cfg_AutoInfoPeriod.SelectedIndex = meterSettings.AutoInfoUpdatePeriodType - 1;
			numericUpDown_cfg_AutoInfoUpdatePoint.Value = meterSettings.AutoInfoUpdatePoint;
			// Each of the low six bits drives one auto-info checkbox, from Balance at 0x01 to ET4
			// at 0x20.
			ushort autoInfoParams = meterSettings.AutoInfoParams;
			checkBox_cfg_AutoInfo_Balance.Checked = (autoInfoParams & 0x01) != 0;
			checkBox_cfg_AutoInfo_ETotal.Checked = (autoInfoParams & 0x02) != 0;
			checkBox_cfg_AutoInfo_ET1.Checked = (autoInfoParams & 0x04) != 0;
			checkBox_cfg_AutoInfo_ET2.Checked = (autoInfoParams & 0x08) != 0;
			checkBox_cfg_AutoInfo_ET3.Checked = (autoInfoParams & 0x10) != 0;
			checkBox_cfg_AutoInfo_ET4.Checked = (autoInfoParams & 0x20) != 0;
		}

		/// <summary>
		/// The inverse of GetModemMode: the band is in the high four bits of mode, the work mode in
		/// the low four. False for a work mode that eModemMode does not hold.
		/// </summary>
		private bool SetModemMode(eModemMode mode)
		{
			// For mode 0x23 the work mode is 3 and the band index is 2.
			eModemMode workMode = (eModemMode)((byte)mode & 0x0F);
			// An undefined work mode leaves every control as it was.
			if (!Enum.IsDefined(typeof(eModemMode), workMode))
				return false;

			comboBox_cfg_Band.SelectedIndex = (byte)mode >> 4;
			checkBox_cfg_CSD.Checked = workMode == eModemMode.MODEM_MODE__CSD || workMode == eModemMode.MODEM_MODE__STA_CSD ||
				workMode == eModemMode.MODEM_MODE__DYN_CENC_CSD || workMode == eModemMode.MODEM_MODE__DYN_CSD;
			// GPRS is on for every work mode except SMS only and CSD only.
			checkBox_cfg_GPRS.Checked = workMode != eModemMode.MODEM_MODE__SMS && workMode != eModemMode.MODEM_MODE__CSD;
			// The IP radio buttons and the CENC option change only when GPRS is on; otherwise they
			// keep their previous state.
			if (checkBox_cfg_GPRS.Checked)
			{
				bool isStatic = workMode == eModemMode.MODEM_MODE__STA || workMode == eModemMode.MODEM_MODE__STA_CSD;
				radioButton_cfg_StaticIP.Checked = isStatic;
				radioButton_cfg_DinamicIP.Checked = !isStatic;
				checkButton_cfg_DinamicIP_CENC.Checked = workMode == eModemMode.MODEM_MODE__DYN_CENC || workMode == eModemMode.MODEM_MODE__DYN_CENC_CSD;
			}
			return true;
		}

		private string ReplaceZ(string text)
		{
			// Removes every NUL character, not only those at the end.
			return text.Replace("\0", String.Empty);
		}
		#endregion

		#region SMS mode
		private bool OpenConnection()
		{
			// Invalid settings return false before any port is touched.
			if (!CheckNewConnectionSettings())
				return false;

			try
			{
				// If Open throws, connection already refers to the new object with its handlers
				// attached.
				connection = new GsmConnection(connectionSettings.Port, connectionSettings.BaudRate, connectionSettings.Timeout);
				connection.ModemConnected += new EventHandler(connection_ModemConnected);
				connection.ModemDisconnected += new EventHandler(connection_ModemDisconnected);
				connection.Open();
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private bool ChangeModemMessageStorage(string storage)
		{
			try
			{
				connection.SetMessageStorage(storage);
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		// Память, в которую модем принимает сообщения: "Память SIM" или "Память модема"
		private string GetPrefferedSMSMessageStorage()
		{
			// Index 1 of this combo means modem memory ("ME"); any other index means SIM ("SM").
			return (comboBox_MessageStorage.SelectedIndex == 1) ? "ME" : "SM";
		}

		// Память, сообщения которой читаются и удаляются на вкладке "Эксперт": "Модем" или "SIM"
		private string GetMessageStorage()
		{
			// The mapping is the reverse of the preferred storage combo: here index 1 is the SIM.
			return (comboBox_Storage.SelectedIndex == 1) ? "SM" : "ME";
		}

		private void DeleteAllSms(string storage)
		{
			try
			{
				connection.DeleteAllMessages(storage);
				// The counter is cleared only when the deletion succeeds.
				toolStripStatusLabel_SmsQuantity.Text = "0";
				WriteReport("Сообщения удалены.");
			}
			catch (Exception e)
			{
				WriteReport(e.Message);
			}
		}

		/// <summary>
		/// SMS-SUBMIT without a service centre address: the message's hex text is its 8-bit user
		/// data.
		/// </summary>
		private static string CreateSmsPdu(string phoneNumber, string message)
		{
			// Fields in order: no SMSC (00), SMS-SUBMIT (01), reference 00, the encoded number,
			// PID 00, DCS 04 for 8-bit data, then the length in octets. A message of "0A0B0C" has
			// 6 hex digits, so its length is "03", and the message must have an even number of
			// digits.
			return "000100" + SmsTextCreator.EncodePhoneNumber(phoneNumber) + "0004" + (message.Length / 2).ToString("X2") + message;
		}

		// Номер +7123456789N хранит тип модуля N, по нему ReadParamFromSim восстанавливает тип
		private void SaveSms(string message)
		{
			try
			{
				// Always written to SIM memory as unsent, whatever storage is selected. For
				// example, GSM_IoT (index 3) gives the number +71234567893.
				connection.WriteMessage(CreateSmsPdu("+7123456789" + comboBox_GsmType.SelectedIndex, message), PhoneMessageStatus.StoredUnsent, "SM");
				WriteReport("Настройки сохранены на SIM.");
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private bool SendSms(string message)
		{
			// A non-empty phone list takes precedence over the number typed in comboBox_Number,
			// and its selected item is used.
			string phoneNumber = (listBox_Phones.Items.Count > 0) ? listBox_Phones.SelectedItem.ToString() : comboBox_Number.Text;
			try
			{
				connection.SendMessage(CreateSmsPdu(phoneNumber, message));
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// messToSendIdx has already been advanced by the caller's messToSendIdx++, so sending
			// part index 0 of 3 reports "1 из 3".
			WriteReport(String.Format("Сообщение {0} из {1} отправлено на номер {2}.", messToSendIdx, convertedSmsList.Count, phoneNumber));
			return true;
		}

		private void DisplayMessages()
		{
			try
			{
				// Reads messages of every status from the storage chosen on the expert tab.
				DecodedShortMessage[] messages = connection.ReadMessages(PhoneMessageStatus.All, GetMessageStorage());
				toolStripStatusLabel_SmsQuantity.Text = messages.Length.ToString();
				foreach (DecodedShortMessage message in messages)
				{
					SmsDeliverPdu deliverPdu = message.Data as SmsDeliverPdu;
					// A received message shows its sender; any other message is treated as a
					// submit message and shows its destination.
					string address = (deliverPdu != null) ? deliverPdu.OriginatingAddress : ((SmsSubmitPdu)message.Data).DestinationAddress;
					// 8-битные данные (настройки) показываются в шестнадцатеричном виде
					string text = ((message.Data.DataCodingScheme & 0x0C) == 0x04) ? BitConverter.ToString(message.Data.UserData).Replace("-", "") : message.Data.UserDataText;
					WriteReport(String.Format("{0}. {1} {2}: {3}", message.Index, message.Status, address, text));
				}
				WriteReport("Прочитано сообщений: " + messages.Length);
				// Deleting becomes possible only after a successful read.
				button_DeleteAll.Enabled = true;
			}
			catch (Exception e)
			{
				WriteReport(e.Message);
			}
		}

		private void FillConnectedModemsNportsComboboxes()
		{
			comboBox_ComPort.Items.Clear();
			comboBox_Modems.Items.Clear();
			foreach (string port in SerialPort.GetPortNames())
			{
				// Each port is probed with the saved baud rate and timeout.
				GsmConnection probe = new GsmConnection(port, connectionSettings.BaudRate, connectionSettings.Timeout);
				try
				{
					probe.Open();
					// The modem and the port are added together only after Open and IdentifyDevice
					// both succeed, so the two combos stay aligned by index.
					comboBox_Modems.Items.Add(probe.IdentifyDevice());
					comboBox_ComPort.Items.Add(port);
					probe.Close();
				}
				catch (Exception)
				{
					// на порту нет модема
				}
			}
			WriteReport("Найдено модемов: " + comboBox_Modems.Items.Count);
			// Selecting the first port raises the SelectedIndexChanged handler attached in the
			// constructor.
			if (comboBox_ComPort.Items.Count > 0)
				comboBox_ComPort.SelectedIndex = 0;
		}

		// Убирает из списка телефонов отметки, поставленные MarkNumberInList
		private void NormalizeList()
		{
			for (int i = 0; i < listBox_Phones.Items.Count; i++)
			{
				string number = listBox_Phones.Items[i].ToString();
				int markIdx = number.IndexOf(NUMBER_MARK);
				// Everything from the first mark on is cut: "+79001234567 - OK" becomes
				// "+79001234567".
				if (markIdx > -1)
					listBox_Phones.Items[i] = number.Substring(0, markIdx);
			}
		}

		private void MarkNumberInList(int index, bool isOk)
		{
			// The selection is saved and set again after the item is replaced, so the current
			// phone stays selected.
			int selected = listBox_Phones.SelectedIndex;
			string number = listBox_Phones.Items[index].ToString();
			// An earlier mark is removed first, so a number shows only its latest result.
			int markIdx = number.IndexOf(NUMBER_MARK);
			if (markIdx > -1)
				number = number.Substring(0, markIdx);
			listBox_Phones.Items[index] = number + NUMBER_MARK + (isOk ? "OK" : "ошибка");
			listBox_Phones.SelectedIndex = selected;
		}

		private MeterResponse ReportResponse(string text)
		{
			MeterResponse response = new MeterResponse(text);
			// The status bar takes the system address from every reply, correct or not.
			toolStripStatusLabel_SysAddress.Text = response.SystemAddress;
			WriteReport("Ответ счетчика: " + response.ToString());
			string description = response.Report();
			// The extra line is written only when Report returns text.
			if (description.Length > 0)
				WriteReport(description);
			return response;
		}

		/// <summary>
		/// A reply from a meter: the next part of the message goes to the same phone, else the next
		/// phone of the list is served, else the wait ends.
		/// </summary>
		private void ProcessIncomingMessage(SmsDeliverPdu message)
		{
			MeterResponse response = ReportResponse(message.UserDataText);
			// A reply that is not correct stops the remaining parts for this phone, and the phone
			// is marked as an error.
			if (response.IsCorrect && messToSendIdx < convertedSmsList.Count)
			{
				// The countdown restarts for the next part.
				waitInterval = (int)numericUpDown_WaitInterval.Value;
				SendSms(convertedSmsList[messToSendIdx++]);
				return;
			}

			// телефон отмечается, когда с ним закончено: SendSms берет номер из списка
			if (listBox_Phones.Items.Count > 0)
				MarkNumberInList(listBox_Phones.SelectedIndex, response.IsCorrect);
			// This also sets messToSendIdx back to 0, so the next phone starts from the first
			// part.
			ResetToInitialState();
			// With three phones and index 1 selected, the list moves to index 2 and sending starts
			// for it; at the last index the run ends.
			if (listBox_Phones.Items.Count > 0 && listBox_Phones.SelectedIndex < listBox_Phones.Items.Count - 1)
			{
				listBox_Phones.SelectedIndex++;
				button_Send_Click(listBox_Phones.SelectedItem.ToString());
			}
		}
		#endregion

		// Ответ счетчика в режиме прямого доступа
		private void ProcessDirectMessage(string message)
		{
			MeterResponse response = ReportResponse(message);
			// Same chaining as in SMS mode, but the next part goes through SendDirectData, and no
			// timer or phone list is involved.
			if (response.IsCorrect && messToSendIdx < convertedSmsList.Count)
			{
				SendDirectData(convertedSmsList[messToSendIdx++]);
				return;
			}
			// Only the counter and the send buttons are restored; the timer and phone list
			// controls that ResetToInitialState also handles are not touched.
			messToSendIdx = 0;
			button_SendParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
			button_SendCommand.Enabled = true;
		}
	}
}
