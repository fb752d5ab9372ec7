/*
 * Drives the form's UI for configuring a meter's GSM interface, either through an SMS modem or
 * through a direct serial link chosen by the direct-access toolbar button. In modem mode,
 * timer_Tick polls the modem's message counts, handles the last message read and counts
 * waitInterval down to a per-phone timeout. In direct mode, SendDirectData writes to comm and
 * collects the reply into the shared DirectReceiveMessage, either by blocking in ReadAnswer or
 * tick by tick in directTimer_Tick. Either way the reply goes to ProcessDirectMessage and
 * NBIoT_DirectCheck. UpdateSelectedGsmTypeIndex resets the configuration controls for the selected
 * GsmType, and the checkbox handlers then keep each group enabled only while all of its
 * controlling checkboxes are set.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using ModemComm;
using ModemComm.GsmCommunication;
using ModemComm.PduConverter;


namespace GARVIRIA
{
    public partial class GARVIRIA : Form
    {
        #region Events handling
        #region Phones list events
        /// <summary>
        /// The delete handler is called with null sender and null event args, so it must not depend
        /// on either.
        /// </summary>
        private void listBox_Phones_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                button_DeletePhone_Click(null, null);
        }
        #endregion
        #region connection events
        /// <summary>
        /// Unlocks message fetching and storage selection, and locks the port, baud rate, timeout
        /// and storage settings while the link is open. ModemDisconnected sets every one of these
        /// flags to the opposite value.
        /// </summary>
        private void ModemConnected(string report)
        {
            button_GetMessages.Enabled = true;
            comboBox_Storage.Enabled = true;
            button_Connect.Enabled = false;
            comboBox_MessageStorage.Enabled = false;
            comboBox_ComPort.Enabled = false;
            comboBox_BaudRate.Enabled = false;
            textBox_Timeout.Enabled = false;
            comboBox_MeterCom.Enabled = false;

            WriteReport(report);
        }
        /// <summary>
        /// Also reused by toolStripButton_DirectAccess_CheckedChanged when direct mode is switched
        /// off, to restore the modem controls.
        /// </summary>
        private void ModemDisconnected(string report)
        {
            button_GetMessages.Enabled = false;
            comboBox_Storage.Enabled = false;
            button_Connect.Enabled = true;
            comboBox_MessageStorage.Enabled = true;
            comboBox_ComPort.Enabled = true;
            comboBox_BaudRate.Enabled = true;
            textBox_Timeout.Enabled = true;
            comboBox_MeterCom.Enabled = true;

            WriteReport(report);
        }
        #endregion
        #region Settings events
        /// <summary>
        /// Only enables the save button. Nothing in these handlers disables it again.
        /// </summary>
        private void OnMeterParamIsChanged(object sender, EventArgs e)
        {
            toolStripButton_SaveSettings.Enabled = true;
        }
        /// <summary>
        /// Setting Handled drops the key, so only digits and Backspace reach the text box. Pasted
        /// text does not raise KeyPress and is not filtered here.
        /// </summary>
        private void textBox_OnlyDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (byte)Keys.Back)
                e.Handled = true;
        }
        #endregion
        #region Text sms events
        private void textBox_TextSms_TextChanged(object sender, EventArgs e)
        {
            // Length counts UTF-16 code units, not encoded SMS characters.
            label_SymbolsNum.Text = string.Format("Символов: {0}", textBox_TextSms.Text.Length);
        }
        #endregion
        #region Timer events
        private void timer_Tick(object sender, EventArgs e)
        {
            int smsNum;
            int smsAll;
            // The countdown is decremented before it is shown, so a waitInterval of 30 displays
            // "29 сек." on the first tick.
            if (!timerOff)
                label_RemainingTime.Text = string.Format("{0} сек.", --waitInterval);

            // Message polling runs only in modem mode. The timeout check below runs in both modes.
            if (isDirectMode == false)
            {
                try
                {
                    // Both counts come from the preferred storage through two separate status
                    // calls. If either call throws, both counts become 0, so nothing is read on
                    // this tick.
                    smsNum = connection.GetMessageMemoryStatus(GetPrefferedSMSMessageStorage()).Used;
                    smsAll = connection.GetMessageMemoryStatusAll(GetPrefferedSMSMessageStorage()).Used;
                }
                catch (Exception ex)
                {
                    smsNum = 0;
                    smsAll = 0;
                    WriteReport(ex.Message);
                }

                // Reads only when a count is nonzero and differs from the value stored after the
                // last successful read. For example, oldSmsQuantity 3 and smsNum 4 triggers a
                // read, while 4 and 4 does not.
                if (((smsNum > 0 && smsNum != oldSmsQuantity) || (smsAll > 0 && smsAll != oldSmsQuantityAll)))
                {
                    try
                    {
                        DecodedShortMessage[] messages;

                        // A change in the preferred-storage count reads that storage. Otherwise
                        // the other storage is read: "SM" becomes "ME", and any other value
                        // becomes "SM".
                        if ((smsNum > 0 && smsNum != oldSmsQuantity))
                        {
                            messages = connection.ReadMessages(PhoneMessageStatus.All, GetPrefferedSMSMessageStorage());
                        }
                        else
                        {
                            string storage = GetPrefferedSMSMessageStorage();
                            if (storage == "SM")
                                storage = "ME";
                            else
                                storage = "SM";
                            messages = connection.ReadMessages(PhoneMessageStatus.All, storage);
                        }

                        toolStripStatusLabel_SmsQuantity.Text = messages.Length.ToString();
                        // Only the last entry of the returned array is examined, and only an
                        // SmsDeliverPdu is passed on.
                        DecodedShortMessage msg = messages[messages.Length - 1];

                        if (msg.Data is SmsDeliverPdu)
                        {
                            SmsDeliverPdu decodedMessage = ((SmsDeliverPdu)msg.Data);
                            ProcessIncomingMessage(decodedMessage);
                        }
                        // The counts are stored only after a successful read. After an exception
                        // they stay unchanged, so a later tick sees the same difference again.
                        oldSmsQuantity = smsNum;
                        oldSmsQuantityAll = smsAll;
                    }
                    catch (Exception ex)
                    {
                        // On a read failure the form is reset, the error is shown, and the
                        // selected phone is marked as failed.
                        ResetToInitialState();
                        MessageBox.Show(this, ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (listBox_Phones.Items.Count > 0) MarkNumberInList(listBox_Phones.SelectedIndex, false);
                    }
                }
            }
            // Fires only when the countdown lands exactly on 0 while timerOff is false.
            if ((waitInterval == 0) && !timerOff)
            {
                ResetToInitialState();
                WriteReport("");
                WriteReport("Истекло время ожидания ответа от счетчика");
                // In modem mode the current phone is marked failed, and the next phone in the list
                // is selected and sent to. For example, with 3 phones and index 1 selected, index
                // 2 is sent next. When the last phone times out, the sequence stops.
                if (!isDirectMode && listBox_Phones.Items.Count > 0)
                {
                    MarkNumberInList(listBox_Phones.SelectedIndex, false);
                    if (listBox_Phones.SelectedIndex < listBox_Phones.Items.Count - 1)
                    {
                        listBox_Phones.SelectedIndex++;
                        button_Send_Click(listBox_Phones.Items[listBox_Phones.SelectedIndex].ToString());
                    }
                }
            }
        }
        #endregion
        #region Buttons events
        private void button_About_Click(object sender, EventArgs e)
        {
            FormAbout aboutBox = new FormAbout();
            // Shown modally, so the main form waits until the dialog closes.
            aboutBox.ShowDialog(this);
        }
        #endregion
        //param external 3g modem
        void modem3g_enabled_items_main(bool enabled)
        {
            // Sets the Checked state of the Narodmon, Geo and Bluetooth checkboxes as well as
            // enabled states. Passing false therefore also clears them, which raises their
            // CheckedChanged handlers. Bluetooth's Checked state is set here, but its Enabled
            // state is not.
            groupBox_cfg_Mode.Enabled = enabled;
            checkBox_cfg_Narodmon.Enabled = enabled;
            checkBox_cfg_Geo.Enabled = enabled;
            checkBox_cfg_Narodmon.Checked = enabled;

            groupBox_cfg_Geo.Enabled = enabled;
            groupBox_cfg_Narodmon.Enabled = enabled;
            checkBox_cfg_Geo.Checked = enabled;

            textBox_cfg_UserPass.Enabled = enabled;
            textBox_cfg_NewUserPass.Enabled = enabled;
            checkBox_cfg_CheckUserPass.Enabled = enabled;
            checkBox_cfg_Bluetooth.Checked = enabled;
            groupBox_cfg_Band.Enabled = enabled;
            groupBox_cfg_Dop.Enabled = enabled;
            checkBox_cfg_NTP.Enabled = enabled;
        }
        /// <summary>
        /// Ties both the checked and enabled states of the energy-total autoinfo boxes to the flag.
        /// For the Balance box only the enabled state is set.
        /// </summary>
        void modem3g_enabled_items_user(bool enabled)
        {
            checkBox_cfg_AutoInfo_ETotal.Checked = enabled;
            checkBox_cfg_AutoInfo_ET1.Checked = enabled;
            checkBox_cfg_AutoInfo_ET2.Checked = enabled;
            checkBox_cfg_AutoInfo_ET3.Checked = enabled;
            checkBox_cfg_AutoInfo_ET4.Checked = enabled;

            checkBox_cfg_AutoInfo_Balance.Enabled = enabled;
            checkBox_cfg_AutoInfo_ETotal.Enabled = enabled;
            checkBox_cfg_AutoInfo_ET1.Enabled = enabled;
            checkBox_cfg_AutoInfo_ET2.Enabled = enabled;
            checkBox_cfg_AutoInfo_ET3.Enabled = enabled;
            checkBox_cfg_AutoInfo_ET4.Enabled = enabled;
        }
        private void comboBox_GsmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectedGsmTypeIndex();
        }
        /// <summary>
        /// First applies a baseline: every item enabled, 3G groups shown, IoT groups hidden, and
        /// APN user and password limited to 15 characters. The type-specific blocks below then
        /// override that baseline. GSM_2 and GSM_3 pass through the shared block and then their own
        /// block, in that order. Setting Checked raises the matching CheckedChanged handlers, which
        /// change enabled states too, so the order of these assignments matters.
        /// </summary>
        private void UpdateSelectedGsmTypeIndex()
        {
            button_SendCommand.Enabled = true;
            textBox_cfg_ApnUser.MaxLength = 15;
            textBox_cfg_ApnPass.MaxLength = 15;
            modem3g_enabled_items_user(true);
            modem3g_enabled_items_main(true);

            checkBox_sendMainCfg.Enabled = true;
            groupBox_cnf_3G.Visible = true;
            groupBox_cnf_3G_server.Visible = true;
            groupBox_cnf_IOT.Visible = false;
            groupBox_cnf_iot_mqtt.Visible = false;


            // GSM_1 gets no user configuration and no extra groups, and its command list has four
            // entries, with the status query at index 0.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1)
            {
                numericUpDown_cfg_TimeInit.Enabled = false;
                checkBox_sendUserCfg.Checked = false;
                checkBox_sendUserCfg.Enabled = false;
                checkBox_cfg_Bluetooth.Checked = false;
                checkBox_cfg_Bluetooth.Enabled = false;
                groupBox_cfg_Dop.Enabled = false;
                checkBox_cfg_NTP.Checked = false;
                checkBox_cfg_Geo.Checked = false;
                checkBox_cfg_Narodmon.Checked = false;
                groupBox_cfg_User.Enabled = false;
                groupBox_cfg_Band.Enabled = false;
                groupBox_cnf_3G.Enabled = false;
                groupBox_cnf_3G_server.Enabled = false;
                groupBox_cnf_3G_btl.Enabled = false;
                comboBox_Command.Items.Clear();
                comboBox_Command.Items.Add("Запросить статус");
                comboBox_Command.Items.Add("Выключить питание GSM модема на время, сек.");
                comboBox_Command.Items.Add("Перезагрузить GSM модем");
                comboBox_Command.Items.Add("Выбрать рабочий диапазон частот");
                comboBox_Command.SelectedIndex = 0;
            }
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_2 || comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3)
            {
                numericUpDown_cfg_TimeInit.Enabled = true;
                checkBox_sendUserCfg.Enabled = true;
                checkBox_cfg_Bluetooth.Checked = false;
                checkBox_cfg_Bluetooth.Enabled = true;
                // Uses the same rule as checkBox_sendMainCfg_CheckedChanged: the extra group needs
                // both GPRS and main configuration checked.
                groupBox_cfg_Dop.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_Band.Enabled = checkBox_sendMainCfg.Checked;
                groupBox_cfg_User.Enabled = checkBox_sendUserCfg.Checked;
                groupBox_cnf_3G.Enabled = false;
                groupBox_cnf_3G_server.Enabled = false;
                groupBox_cnf_3G_btl.Enabled = false;
                comboBox_Command.Items.Clear();
                comboBox_Command.Items.Add("Запросить статус");
                comboBox_Command.Items.Add("CSD+GPRS статический IP");
                comboBox_Command.SelectedIndex = 0;
            }
            // GSM_3 locks the balance options: autoinfo balance is off, the period is fixed at
            // 1440 and the threshold at 1.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3)
            {
                checkBox_cfg_AutoInfo_Balance.Enabled = false;
                checkBox_cfg_AutoInfo_Balance.CheckState = CheckState.Unchecked;
                numericUpDown_cfg_BalanceUpdatePeriod.Value = 1440;
                numericUpDown_cfg_BalanceUpdatePeriod.Enabled = false;
                numericUpDown_cfg_BalanceTreshold.Value = 1;
                numericUpDown_cfg_BalanceTreshold.Enabled = false;
            }
            // GSM_2 unlocks the same controls, with a period of 1440 and a threshold of 100.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_2)
            {
                checkBox_cfg_AutoInfo_Balance.Enabled = true;
                numericUpDown_cfg_BalanceUpdatePeriod.Value = 1440;
                numericUpDown_cfg_BalanceUpdatePeriod.Enabled = true;
                numericUpDown_cfg_BalanceTreshold.Value = 100;
                numericUpDown_cfg_BalanceTreshold.Enabled = true;
            }
            // Both item sets are first disabled, which also unchecks their boxes, and then the 3G
            // groups are re-enabled through modem3g_enabled_main. Both configurations are sent,
            // and the user configuration checkbox is locked on.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G)
            {
                numericUpDown_cfg_TimeInit.Enabled = false;
                modem3g_enabled_items_user(false);
                modem3g_enabled_items_main(false);
                modem3g_enabled_main(true);
                groupBox_cfg_NTP.Enabled = true;
                groupBox_cfg_GPRS.Enabled = true;
                groupBox_cfg_TCP.Enabled = true;
                textBox_cfg_NewUserPass.Text = "";
                // Checking these boxes raises their handlers, which enable the server, bootloader
                // and TCP groups.
                checkBox_ch_csd.Checked = true;
                checkBox_ch_server.Checked = true;
                checkBox_ch_cenc.Checked = true;
                checkBox_ch_btl.Checked = true;
                checkBox_cfg_NTP.Checked = true;

                checkBox_sendMainCfg.Checked = true;
                checkBox_sendUserCfg.Checked = true;
                checkBox_sendUserCfg.Enabled = false;

                checkBox_cfg_AutoInfo_Balance.Checked = true;
                comboBox_3g_network.SelectedIndex = 0;
                groupBox_cfg_User.Enabled = true;

                checkBox_cfg_BalanceEnable.Checked = true;

                comboBox_Command.Items.Clear();
                comboBox_Command.Items.Add("Запросить статус");
                comboBox_Command.Items.Add("Считать настройки");
                comboBox_Command.SelectedIndex = 0;
            }
            // IoT raises the APN limits to 32 characters, swaps the 3G groups for the IoT groups,
            // and locks main configuration on and user configuration off.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT) {
                textBox_cfg_ApnUser.MaxLength = 32;
                textBox_cfg_ApnPass.MaxLength = 32;
                numericUpDown_cfg_TimeInit.Enabled = false;
                modem3g_enabled_items_user(false);
                modem3g_enabled_items_main(false);
                modem3g_enabled_main(true);

                checkBox_sendMainCfg.Enabled = false;
                groupBox_cfg_NTP.Enabled = true;
                groupBox_cfg_GPRS.Enabled = true;
                groupBox_cfg_TCP.Enabled = true;
                textBox_cfg_NewUserPass.Text = "";

                checkBox_ch_cenc_iot.Checked = true;
                // Reads the checkbox that was just set, so both radio buttons end up enabled.
                radioButton_cenc_client.Enabled = checkBox_ch_cenc_iot.Checked;
                radioButton_cenc_server.Enabled = checkBox_ch_cenc_iot.Checked;

                checkBox_ch_mqtt_iot.Checked = true;
                checkBox_ch_btl_iot.Checked = true;

                radioButton_cenc_client.Checked = true;
                radioButton_cenc_server.Checked = false;


                groupBox_cnf_3G.Visible = false;
                groupBox_cnf_3G_server.Visible = false;
                groupBox_cnf_IOT.Visible = true;
                groupBox_cnf_iot_mqtt.Visible = true;

                checkBox_cfg_NTP.Checked = true;

                checkBox_sendMainCfg.Checked = true;
                checkBox_sendUserCfg.Checked = false;
                checkBox_sendUserCfg.Enabled = false;

                // Index 1, "Считать настройки", is the selection that NBIoT_DirectCheck requires
                // before it decodes a reply.
                comboBox_Command.Items.Clear();
                comboBox_Command.Items.Add("Запросить статус");
                comboBox_Command.Items.Add("Считать настройки");
                comboBox_Command.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Toggles the IP field and the 3G, Dop, NTP and Timeout groups together, overwriting
        /// whatever the caller set on them before.
        /// </summary>
        void modem3g_enabled_main(bool enabled) {
            textBox_cfg_IP.Enabled = enabled;
            groupBox_cnf_3G.Enabled = enabled;
            groupBox_cnf_3G_server.Enabled = enabled;
            groupBox_cnf_3G_btl.Enabled = enabled;

            groupBox_cfg_Dop.Enabled = enabled;
            groupBox_cfg_NTP.Enabled = enabled;
            groupBox_cfg_Timeout.Enabled = enabled;
        }
        private void checkBox_sendMainCfg_CheckedChanged(object sender, EventArgs e)
        {
            // In 3G mode this checkbox drives the whole 3G group set and re-checks the channel
            // boxes when it is turned on. The early return skips the generic rules and the
            // Send/Save button update below.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G) {
                if (checkBox_sendMainCfg.Checked) {
                    modem3g_enabled_main(true);
                    checkBox_ch_csd.Checked = true;
                    checkBox_ch_server.Checked = true;
                    checkBox_ch_cenc.Checked = true;
                    checkBox_ch_btl.Checked = true;
                    checkBox_cfg_NTP.Checked = true;
                } else {
                    modem3g_enabled_main(false);
                }
                return;
            }

            // For the other types, each group is enabled only when its own checkbox and main
            // configuration are both checked. For example, with GPRS checked and main
            // configuration unchecked, the GPRS group stays disabled.
            textBox_cfg_NewAdminPass.Enabled = checkBox_sendMainCfg.Checked;
            groupBox_cfg_Mode.Enabled = checkBox_sendMainCfg.Checked;
            groupBox_cfg_Timeout.Enabled = checkBox_sendMainCfg.Checked;
            groupBox_cfg_GPRS.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
            groupBox_cfg_TCP.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
            groupBox_cfg_Bluetooth.Enabled = checkBox_cfg_Bluetooth.Checked & checkBox_sendMainCfg.Checked;
            groupBox_cfg_Band.Enabled = checkBox_sendMainCfg.Checked;


            // For GSM_2 and GSM_3 these groups also require GPRS. GSM_1 forces them off.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_2 || comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3) {
                groupBox_cfg_Dop.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_NTP.Enabled = checkBox_cfg_NTP.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_Geo.Enabled = checkBox_cfg_Geo.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_Narodmon.Enabled = checkBox_cfg_Narodmon.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
            } else if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1) {
                groupBox_cfg_Dop.Enabled = false;
                groupBox_cfg_NTP.Enabled = false;
                groupBox_cfg_Geo.Enabled = false;
                groupBox_cfg_Narodmon.Enabled = false;
            }
            // Send and Save are available whenever at least one of the two configuration parts is
            // selected.
            button_SendParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
            button_SaveParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
            
        }
        private void checkBox_sendUserCfg_CheckedChanged(object sender, EventArgs e) {
            // Relies on the numeric order of GsmType: every type whose index is at least GSM_2
            // ties the user group to the checkbox, while lower types leave it unchanged.
            if (comboBox_GsmType.SelectedIndex >= (int)GsmType.GSM_2) {
                groupBox_cfg_User.Enabled = checkBox_sendUserCfg.Checked;
            }
            button_SendParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
            button_SaveParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
        }
        private void checkBox_cfg_GPRS_CheckedChanged(object sender, EventArgs e)
        {
            radioButton_cfg_StaticIP.Enabled = checkBox_cfg_GPRS.Checked;
            radioButton_cfg_DinamicIP.Enabled = checkBox_cfg_GPRS.Checked;
            // The dynamic-IP CENC option is usable only while dynamic IP is both enabled and
            // selected.
            checkButton_cfg_DinamicIP_CENC.Enabled = radioButton_cfg_DinamicIP.Enabled & radioButton_cfg_DinamicIP.Checked;
            // Turning GPRS on with neither IP mode selected defaults to static IP.
            if (checkBox_cfg_GPRS.Checked && !radioButton_cfg_DinamicIP.Checked && !radioButton_cfg_StaticIP.Checked)
                radioButton_cfg_StaticIP.Checked = true;
            groupBox_cfg_GPRS.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
            groupBox_cfg_TCP.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_2 || comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3) {
                groupBox_cfg_Dop.Enabled = checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_NTP.Enabled = checkBox_cfg_NTP.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_Geo.Enabled = checkBox_cfg_Geo.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
                groupBox_cfg_Narodmon.Enabled = checkBox_cfg_Narodmon.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
            }
        }
        private void checkBox_cfg_Bluetooth_CheckedChanged(object sender, EventArgs e)
        {

            groupBox_cfg_Bluetooth.Enabled = checkBox_cfg_Bluetooth.Checked & checkBox_sendMainCfg.Checked;
        }
        private void radioButton_cfg_StaticIP_CheckedChanged(object sender, EventArgs e)
        {
            textBox_cfg_IP.Enabled = !radioButton_cfg_StaticIP.Checked;
        }
        private void checkBox_cfg_NTP_CheckedChanged(object sender, EventArgs e)
        {
            // For 3G and IoT the NTP group stays enabled regardless of the checkboxes. The other
            // types need NTP, GPRS and main configuration all checked.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G || comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT)
                groupBox_cfg_NTP.Enabled = true;
            else
                groupBox_cfg_NTP.Enabled = checkBox_cfg_NTP.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
        }
        private void checkBox_cfg_Geo_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_cfg_Geo.Enabled = checkBox_cfg_Geo.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
        }
        private void checkBox_cfg_Narodmon_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_cfg_Narodmon.Enabled = checkBox_cfg_Narodmon.Checked & checkBox_cfg_GPRS.Checked & checkBox_sendMainCfg.Checked;
        }
        private void checkBox_cfg_BalanceEnable_CheckedChanged(object sender, EventArgs e)
        {
            // 3G mirrors the balance checkbox into the autoinfo balance box and the autoinfo
            // enable box. GSM_3 keeps autoinfo balance off. For the remaining types, unchecking
            // clears autoinfo balance, while checking only enables it without checking it.
            if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G)
            {
                checkBox_cfg_AutoInfo_Balance.Checked = checkBox_cfg_BalanceEnable.Checked;
                checkBox_cfg_AutoInfoEnable.Enabled = checkBox_cfg_BalanceEnable.Checked;
                checkBox_cfg_AutoInfoEnable.Checked = checkBox_cfg_BalanceEnable.Checked;
            }
            else if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3)
            {
                checkBox_cfg_AutoInfo_Balance.Enabled = false;
                checkBox_cfg_AutoInfo_Balance.CheckState = CheckState.Unchecked;
            }
            else
            {
                if (!checkBox_cfg_BalanceEnable.Checked) checkBox_cfg_AutoInfo_Balance.Checked = false;
                checkBox_cfg_AutoInfo_Balance.Enabled = checkBox_cfg_BalanceEnable.Checked;

            }
        }
        private void comboBox_cfg_AutoInfoPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 allows 1 to 23 with a default of 12. Any other period allows 1 to 28 with a
            // default of 1. Value is assigned after the bounds, so the default always falls inside
            // the new range.
            if (comboBox_cfg_AutoInfoPeriod.SelectedIndex == 0)
            {
                numericUpDown_cfg_AutoInfoUpdatePoint.Minimum = 1;
                numericUpDown_cfg_AutoInfoUpdatePoint.Maximum = 23;
                numericUpDown_cfg_AutoInfoUpdatePoint.Value = 12;
            }
            else
            {
                numericUpDown_cfg_AutoInfoUpdatePoint.Minimum = 1;
                numericUpDown_cfg_AutoInfoUpdatePoint.Maximum = 28;
                numericUpDown_cfg_AutoInfoUpdatePoint.Value = 1;
            }
        }
        private void textBox_cfg_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox_cfg_UserNumber_TextChanged(object sender, EventArgs e)
        {
            // While a user number is present, each edit restores the checkbox from
            // meterSettings.AutoInfoEnable, so manual changes to it are overwritten on the next
            // keystroke.
            if (textBox_cfg_UserNumber.Text.Length > 0)
            {
                checkBox_cfg_AutoInfoEnable.Checked = meterSettings.AutoInfoEnable;
                checkBox_cfg_AutoInfoEnable.Enabled = true;
            }
            else
            {
                checkBox_cfg_AutoInfoEnable.Checked = false;
                checkBox_cfg_AutoInfoEnable.Enabled = false;
            }
        }
        /// <summary>
        /// Clears the reply buffer and the tick counter before sending, so directTimer_Tick starts
        /// from zero if it is used afterwards.
        /// </summary>
        private bool SendDirectData(string data) {
            DirectReceiveMessage = "";
            DirectTimeout = 0;
            int c = data.Length;
            // Sends in 100-character pieces. For example, 250 characters go out as 100, 100 and
            // 50, while 200 characters go out as exactly two pieces with nothing left for the
            // final send.
            while(c > 100) {
                comm.CommSendString(data.Substring(0, 100));
                data = data.Remove(0, 100);
                c -= 100;
            }
            if (c > 0)
                comm.CommSendString(data);

            // Blocks until 500 ms pass with no new data, or 4000 ms pass with no data at all. The
            // value is true in every case, and the reply is handled through
            // CheckDirectReceiveMessage.
            ReadAnswer(500, 4000);
            CheckDirectReceiveMessage();
            
            return true;
        }
        /// <summary>
        /// A non-empty reply goes to both processors. An empty reply re-enables the send buttons
        /// and reports that the GSM interface did not answer.
        /// </summary>
        void CheckDirectReceiveMessage() {
            if (DirectReceiveMessage.Length > 0) {
                ProcessDirectMessage(DirectReceiveMessage);
                NBIoT_DirectCheck(DirectReceiveMessage);
            } else {
                button_SendParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
                button_SendCommand.Enabled = true;
                MessageBox.Show("GSM интерфейс Вашего счетчика не отвечает. Возможно, Вы пытаетесь конфигурировать счетчик без интерфейса GSM. Убедитесь, что в наименовании исполнения счетчика присутствует литера G. Например: СЕ308 S31 543 OG.SV. Если исполнение счетчика верное, обратитесь за помощью в службу поддержки по номеру: 8-800-555-01-23, либо через форум на сайте www.meter-support.example.");
            }
        }
        /// <summary>
        /// Polls comm in a tight loop on the calling thread. lastTime moves forward on every chunk,
        /// so both limits count from the most recent data. For example, with chunks at 0 and 300 ms
        /// and stopAnswerTime 500, the loop ends at about 800 ms. With nothing received, it returns
        /// "" after maxWaiteTime. If stopAnswerTime were larger than maxWaiteTime, a reply could
        /// also end in "" while the buffer still holds the data.
        /// </summary>
        string ReadAnswer(int stopAnswerTime, int maxWaiteTime) {
            DateTime lastTime = DateTime.Now;
            string str = "";
            DirectReceiveMessage = "";
            while(true) {
                comm.CommGetString(ref str);
                if (str.Length > 0) {
                    DirectReceiveMessage += str;
                    lastTime = DateTime.Now;
                } else {
                    if(DirectReceiveMessage.Length > 0) {
                        if ((DateTime.Now - lastTime).TotalMilliseconds > stopAnswerTime)
                            break;
                    }
                    if ((DateTime.Now - lastTime).TotalMilliseconds > maxWaiteTime) return "";
                }
            }
            // When the reply contains "MCVAL", only the text from "MCVAL" up to and including its
            // CRLF is kept. For example, "xMCVAL1\r\nrest" becomes "MCVAL1\r\n". If that line ends
            // the buffer, with its CRLF or cut off before it, the result is cleared instead.
            if (DirectReceiveMessage.Contains("MCVAL")) {
                int index = DirectReceiveMessage.IndexOf("MCVAL");
                int endS = DirectReceiveMessage.IndexOf("\r\n", index);
                if (endS < 0 || DirectReceiveMessage.Length == (endS + 2))
                    DirectReceiveMessage = "";
                else
                    DirectReceiveMessage = DirectReceiveMessage.Substring(index, (endS + 2) - index);
            }
            return DirectReceiveMessage;
        }
        private void toolStripButton_DirectAccess_CheckedChanged(object sender, EventArgs e)
        {
            // Switches between the modem panel and the direct panel, and locks the GSM type
            // selector while direct mode is on.
            isDirectMode = toolStripButton_DirectAccess.Checked;
            toolStripButton_FindModems.Enabled = !isDirectMode;
            panel_Modem.Enabled = !isDirectMode;
            panel_Modem.Visible = !isDirectMode;
            panel_Direct.Enabled = isDirectMode;
            panel_Direct.Visible = isDirectMode;
            panel_ParamSendSms.Enabled = !isDirectMode;
            button_SaveParams.Enabled = !isDirectMode;
            button_ReadParams.Enabled = !isDirectMode;
            button_DirectSettings.Enabled = isDirectMode;
            button_MekSettings.Enabled = isDirectMode;
            comboBox_GsmType.Enabled = !isDirectMode;
            if (isDirectMode) {
                // GSM_1 is not kept in direct mode. Changing the index to GSM_3 raises
                // SelectedIndexChanged, which reapplies the GSM_3 control state.
                if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1) {
                    comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_3;
                }
                // Both link settings are reloaded from files in appSettingsFolder each time direct
                // mode is entered.
                mek.LoadSettings(appSettingsFolder + "\\Mek.cfg");
                comm.LoadSettings(appSettingsFolder + "\\DrtRS232.cfg");
            } else {
                // Leaving direct mode stops any pending timer read before the port is deactivated,
                // and then reuses ModemDisconnected to restore the modem controls.
                DirectTimer.Enabled = false;
                comm.DeActivate();
                ModemDisconnected("Соединение разорвано.");
            }
        }
        void NBIoT_DirectCheck(string message) {
            // Acts only for IoT replies to command index 1, the settings read.
            if ((comboBox_GsmType.SelectedIndex != (int)GsmType.GSM_IoT) || (comboBox_Command.SelectedIndex != 1)) return;
            int indexS = message.IndexOf("01");
            int indexD = message.IndexOf("02");
            int indexE = message.IndexOf("1703");
            // Each IndexOf finds the first occurrence, so the first "02" must follow the first
            // "01", and the first "1703" must follow that. For example, "xx01ab02cd1703" passes,
            // and decoding starts at index 2.
            if ((indexS >= 0) && (indexD > indexS) && (indexE > indexD)) {
                string fullMessage = message.Substring(indexS);
                WriteReport("Ответ счетчика: " + fullMessage);
                byte[] preMessage = PreDecodeSettings(fullMessage, true);
                int resDecode = DecodeSettings(preMessage);
                // A DecodeSettings result of 2 or more counts as a successful read, which clears
                // the status labels and recolours the status indicator.
                if (resDecode >= 2) {
                    WriteReport("Настройки считаны.");
                    toolStripStatusLabel_SysAddress.Text = string.Empty;
                    toolStripStatusLabel_SmsQuantity.Text = string.Empty;
                    toolStripStatusLabel.BackColor = Color.Green;
                    toolStripStatusLabel.ForeColor = Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Timer-driven variant of ReadAnswer. Each empty tick increments DirectTimeout, and any
        /// data resets it to zero. The reply is handled once more than 10 empty ticks have passed
        /// in a row.
        /// </summary>
        private void directTimer_Tick(object sender, EventArgs e)
        {
            string str = "";
            comm.CommGetString(ref str);
            if (str.Length > 0) {
                DirectTimeout = 0;
                DirectReceiveMessage += str;
            } else {
                DirectTimeout++;
                if (DirectTimeout > 10) {
                    DirectTimer.Enabled = false;
                    if (DirectReceiveMessage.Length > 0) {
                        ProcessDirectMessage(DirectReceiveMessage);
                        NBIoT_DirectCheck(DirectReceiveMessage);
                    } else {
                        button_SendParams.Enabled = checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked;
                        button_SendCommand.Enabled = true;
                        MessageBox.Show("GSM интерфейс Вашего счетчика не отвечает. Возможно, Вы пытаетесь конфигурировать счетчик без интерфейса GSM. Убедитесь, что в наименовании исполнения счетчика присутствует литера G. Например: СЕ308 S31 543 OG.SV. Если исполнение счетчика верное, обратитесь за помощью в службу поддержки по номеру: 8-800-555-01-23, либо через форум на сайте www.meter-support.example.");
                    }
                }
            }
        }
        private void button_DirectSettings_Click(object sender, EventArgs e) {
            // The settings are written to the file as soon as ShowSetting returns, whatever the
            // user did in it. The same applies to button_MekSettings_Click.
            comm.ShowSetting();
            comm.SaveSettings(appSettingsFolder + "\\DrtRS232.cfg");
        }
        private void button_MekSettings_Click(object sender, EventArgs e) {
            mek.ShowSetting();
            mek.SaveSettings(appSettingsFolder + "\\Mek.cfg");
        }

        private void checkBox_ch_server_CheckedChanged(object sender, EventArgs e) {
            // The server, bootloader and CENC checkboxes each enable their own group directly. The
            // CENC box drives the TCP group.
            groupBox_cnf_3G_server.Enabled = checkBox_ch_server.Checked;
        }

        private void checkBox_ch_btl_CheckedChanged(object sender, EventArgs e) {
            groupBox_cnf_3G_btl.Enabled = checkBox_ch_btl.Checked;
        }

        private void checkBox_ch_cenc_CheckedChanged(object sender, EventArgs e) {
            groupBox_cfg_TCP.Enabled = checkBox_ch_cenc.Checked;
        }

        private void comboBox_3g_network_SelectedIndexChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Steps through GSM_1, GSM_2 and GSM_3 so that each type's side effects are applied in
        /// turn, ending with GSM_3 selected. Changing SelectedIndex also raises
        /// SelectedIndexChanged, so UpdateSelectedGsmTypeIndex can run twice at each step.
        /// </summary>
        private void GARVIRIA_Load(object sender, EventArgs e) {
            comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_1;
            UpdateSelectedGsmTypeIndex();
            comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_2;
            UpdateSelectedGsmTypeIndex();
            comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_3;
            UpdateSelectedGsmTypeIndex();
        }

        private void toolStripButton_DirectAccess_Click(object sender, EventArgs e) {

        }

        private void numericUpDown_cfg_AutoInfoUpdatePoint_ValueChanged(object sender, EventArgs e) {

        }
    }
    #endregion
}
