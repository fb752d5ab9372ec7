/*
 * Holds the main form's click and change handlers and the decoder that fills the settings controls
 * from a module's settings reply. Connecting goes through ProcessConnect, which opens either a
 * modem connection or a direct channel. Sending then calls AcceptSettings with a command id and
 * its parameter, and passes the part at messToSendIdx to button_Send_Click or SendDirectData,
 * advancing that index. button_CreateCommand_Click and GetCommandId remap the command combobox
 * index to eModemCommands by module type in the same way, so the two must stay in step.
 * DecodeSettings walks one reply in order and ticks the main or user send checkbox for each
 * section it fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using ModemComm.GsmCommunication;
using SMStextCreator;

namespace GARVIRIA
{
    public partial class GARVIRIA : Form
    {
        #region Private Methods

        /// <summary>
        /// Parses a settings reply into the form controls. Byte 0 must be 1, bytes 1 to 8 hold the
        /// old password, and byte 9 must be ASCII_STX. From byte 10 each entry is an eModuleParam
        /// id followed by its payload. Returns 0 when the header does not match, when an id is not
        /// handled, or when SetModemMode refuses the mode. Otherwise it returns 1, or 2 when a
        /// channel-settings entry was decoded for a 3G or IoT module. Controls filled before a
        /// failure keep their new values.
        /// </summary>
        private byte DecodeSettings(byte[] cmd_data)
        {
        	ushort cnt = 0;
        	bool end = false;
        	// Only the PARAM_SETTING_3G case sets this to 1, which turns the successful return
        	// value from 1 into 2.
        	byte decode_flag = 0;
        	if(cmd_data[cnt] == 1)
        	{
        		cnt++;    
        		// With cnt at 1, this tests byte 9, the byte just past the eight password bytes.
        		if(cmd_data[cnt+8] == ASCII_STX)
        		{
        			// Encoding.Default is the system code page, so how the eight password bytes
        			// map to characters depends on the machine's settings.
        			string old_pwd = System.Text.Encoding.Default.GetString(cmd_data, cnt, 8);
        			cnt += 8;
        			if(cmd_data[cnt] == ASCII_STX)
		        	{
	        			cnt++;
        				// The loop stops one byte short of the buffer's end, or when the end
        				// marker checked at the bottom of the loop is seen.
        				while((cnt < (cmd_data.Length - 1)) && (end == false))
	        			{
	        				ushort u16_tmp = 0;
	        				byte cmd_id = cmd_data[cnt];
	        				cnt++;
	        				switch ((eModuleParam)cmd_id)
	        				{
	        				case eModuleParam.PARAM_NEW_ADMIN_PSW:
	        					{
	        						// For GSM_1 the string read is bounded by SmsTextCreator's
	        						// field limit for this parameter; every other module type
	        						// passes 0 as the length.
	        						if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1)
	        						{
	        							ushort str_max_len = (ushort)SmsTextCreator.GetStrFieldMaxLength(eModuleParam.PARAM_NEW_ADMIN_PSW);
	        							textBox_cfg_NewAdminPass.Text = GetStringParam(str_max_len, cmd_data, ref cnt);
                            		}
                            		else
                            		{
	        							textBox_cfg_NewAdminPass.Text = GetStringParam(0, cmd_data, ref cnt);
                            		}
            						checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
	        				case eModuleParam.PARAM_MODE:
	        					{
	        						byte mode = cmd_data[cnt];
	        						cnt++;
	        						// A mode that SetModemMode rejects aborts the whole decode
	        						// with 0.
	        						if(SetModemMode((eModemMode)mode) == false)
	        						{
		          						return 0;
            						}
            						checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
        					case eModuleParam.PARAM_APN_NAME:
	        					{
	        						if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1)
	        						{
	        							ushort str_max_len = (ushort)SmsTextCreator.GetStrFieldMaxLength(eModuleParam.PARAM_APN_NAME);
	        							textBox_cfg_ApnName.Text = GetStringParam(str_max_len, cmd_data, ref cnt);
	        						}
	        						else
	        						{
	        							textBox_cfg_ApnName.Text = GetStringParam(0, cmd_data, ref cnt);
	        						}
	            					checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
        					case eModuleParam.PARAM_APN_USER:
	        					{
	        						if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1)
	        						{
	        							// The APN user and password limits come from their text
	        							// boxes' MaxLength, not from SmsTextCreator.
	        							ushort str_max_len = (ushort)textBox_cfg_ApnUser.MaxLength;
	        							textBox_cfg_ApnUser.Text = GetStringParam(str_max_len, cmd_data, ref cnt);
	        						}
	        						else
	        						{
	        							textBox_cfg_ApnUser.Text = GetStringParam(0, cmd_data, ref cnt);
	        						}
				            		checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
        					case eModuleParam.PARAM_APN_PSW:
	        					{
	        						if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1)
	        						{
	        							ushort str_max_len = (ushort)textBox_cfg_ApnPass.MaxLength;
	        							textBox_cfg_ApnPass.Text = GetStringParam(str_max_len, cmd_data, ref cnt);
	        						}
	        						else
	        						{
	        							textBox_cfg_ApnPass.Text = GetStringParam(0, cmd_data, ref cnt);
	        						}
	            					checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
	        				case eModuleParam.PARAM_MAIN_IP:
	        					{
	        						if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_1)
	        						{
	        							ushort str_max_len = (ushort)SmsTextCreator.GetStrFieldMaxLength(eModuleParam.PARAM_MAIN_IP);
	        							textBox_cfg_IP.Text = GetStringParam(str_max_len, cmd_data, ref cnt);
	        						}
	        						else
	        						{
	        							textBox_cfg_IP.Text = GetStringParam(0, cmd_data, ref cnt);
	        						}
					            	checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
		           			case eModuleParam.PARAM_MAIN_PORT:
	        					{
        				        	// Two-byte values are big-endian: bytes 0x1F, 0x90 give 0x1F
        				        	// << 8 | 0x90 = 7936 + 144 = 8080.
        				        	u16_tmp = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt + 1]);
            				        textBox_cfg_Port.Text = u16_tmp.ToString();
            						cnt += 2;
					            	checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_TIMEOUT:
	        					{
        				        	u16_tmp = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt + 1]);
            				        // Assigning a NumericUpDown Value outside its Minimum..Maximum
            				        // throws ArgumentOutOfRangeException, which ends the decode
            				        // with that exception.
            				        numericUpDown_cfg_Timeout.Value = u16_tmp;
					                RefreshNumericUpDown(numericUpDown_cfg_Timeout);
            						cnt += 2;
					            	checkBox_sendMainCfg.Checked = true;
	        					}
            					break;
	        				case eModuleParam.PARAM_CLOCK_REINIT_INTERVAL:
	        					{
                					// Only one byte is read here, so the received value is 0 to
                					// 255.
                					numericUpDown_cfg_TimeInit.Value = cmd_data[cnt];
    					            RefreshNumericUpDown(numericUpDown_cfg_TimeInit);
						            cnt++;
					            	checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_NTP:
	        					{
        				        	// NTP payload, in order: a switch byte, a two-byte period, a
        				        	// zone byte, then the server string.
        				        	byte ntp_sw = cmd_data[cnt];
					                cnt++;
					                ushort ntp_period = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;
					                byte ntp_zone = cmd_data[cnt];
					                cnt++;
					                string ntp_url = GetStringParam(0, cmd_data, ref cnt);
	        						// Only a switch byte of exactly 1 means on; any other value
	        						// unchecks the box.
	        						checkBox_cfg_NtpSwitch.Checked = (ntp_sw == 1 ? true : false);
	        						numericUpDown_cfg_Ntp_Period.Value = ntp_period;
	        						RefreshNumericUpDown(numericUpDown_cfg_Ntp_Period);
	        						// The zone byte is reinterpreted as signed, so 0xFD becomes -3
	        						// and values 0x80 to 0xFF give negative zones.
	        						numericUpDown_cfg_Ntp_Zone.Value = (sbyte)ntp_zone;
	        						RefreshNumericUpDown(numericUpDown_cfg_Ntp_Zone);
	        						textBox_cfg_Ntp_Url.Text = ntp_url;
	        						// Ticking the section box as well marks the NTP block as
	        						// present in the reply.
	        						checkBox_cfg_NTP.Checked = true;
	        						checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_GEO:
	        					{
        				        	// Geo payload: a switch byte followed by a two-byte period.
        				        	byte geo_sw = cmd_data[cnt];
					                cnt++;
					                ushort geo_period = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;
	        						checkBox_cfg_GeoSwitch.Checked = (geo_sw == 1 ? true : false);
	        						numericUpDown_cfg_Geo_Period.Value = geo_period;
	        						RefreshNumericUpDown(numericUpDown_cfg_Geo_Period);
	        						checkBox_cfg_Geo.Checked = true;
					            	checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_NARODMON:
	        					{
        				        	// Narodmon payload: a switch byte, a two-byte period, a
        				        	// two-byte port, then the server string.
        				        	byte narodmon_sw = cmd_data[cnt];
					                cnt++;
					                ushort narodmon_period = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;
					                ushort narodmon_port = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;
					                string narodmon_url = GetStringParam(0, cmd_data, ref cnt);
					                
	        						checkBox_cfg_NarodmonSwitch.Checked = (narodmon_sw == 1 ? true : false);
	        						numericUpDown_cfg_Narodmon_Period.Value = narodmon_period;
	        						RefreshNumericUpDown(numericUpDown_cfg_Narodmon_Period);
	        						textBox_cfg_Narodmon_Port.Text = narodmon_port.ToString();
	        						textBox_cfg_Narodmon_Url.Text = narodmon_url;
	        						checkBox_cfg_Narodmon.Checked = true;
	        						checkBox_sendMainCfg.Checked = true;
	        					}
	        					break;
	        				// Entries from here down to PARAM_AUTO_INFO belong to the user section
	        				// and tick checkBox_sendUserCfg instead of the main one.
	        				case eModuleParam.PARAM_NEW_USER_PASS:
	        					{
        							textBox_cfg_NewUserPass.Text = GetStringParam(0, cmd_data, ref cnt);
									checkBox_sendUserCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_USER_NUMBER:
	        					{
        				        	// Payload: a byte that turns the user password check on when
        				        	// it is 1, followed by the phone number string.
        				        	byte pass_sw = cmd_data[cnt];
					                cnt++;
					                string phone_num = GetStringParam(0, cmd_data, ref cnt);

	        						checkBox_cfg_CheckUserPass.Checked = (pass_sw == 1 ? true : false);
	        						textBox_cfg_UserNumber.Text = phone_num;
	        						checkBox_sendUserCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_BALANCE:
	        					{
        				        	// Balance payload: a switch byte, a two-byte period, a
        				        	// two-byte threshold, then two strings, the USSD request first
        				        	// and the template second.
        				        	byte balance_sw = cmd_data[cnt];
					                cnt++;
					                ushort balance_period = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;
					                ushort balance_threshold = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;
					                
					                string ussd_str = GetStringParam(0, cmd_data, ref cnt);
					                string template_str = GetStringParam(0, cmd_data, ref cnt);

	        						checkBox_cfg_BalanceEnable.Checked = (balance_sw == 1 ? true : false);
	        						numericUpDown_cfg_BalanceUpdatePeriod.Value = balance_period;
	        						RefreshNumericUpDown(numericUpDown_cfg_BalanceUpdatePeriod);
	        						numericUpDown_cfg_BalanceTreshold.Value = balance_threshold;
	        						RefreshNumericUpDown(numericUpDown_cfg_BalanceTreshold);
	        						textBox_cfg_BalanceUssd.Text = ussd_str;
	        						textBox_cfg_BalanceTemplate.Text = template_str;
	        						checkBox_sendUserCfg.Checked = true;
	        					}
	        					break;
	        				case eModuleParam.PARAM_AUTO_INFO:
	        					{
	        						// Auto-info payload: an enable byte, a period code, an update
	        						// point, then a two-byte mask of the values to report.
	        						byte ainfo_en = cmd_data[cnt];
					                cnt++;
	        						byte ainfo_period = cmd_data[cnt];
					                cnt++;
	        						byte ainfo_upt = cmd_data[cnt];
					                cnt++;
					                ushort ainfo_params = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt+1]);
					                cnt+=2;

	        						checkBox_cfg_AutoInfoEnable.Checked = (ainfo_en == 1 ? true : false);
	        						// Period code 1 selects the first list entry and code 2 the
	        						// second; any other code leaves the current selection
	        						// unchanged.
	        						if(ainfo_period == 1)
	        						{
	        							comboBox_cfg_AutoInfoPeriod.SelectedIndex = 0;
	        						}
	        						if(ainfo_period == 2)
	        						{
	        							comboBox_cfg_AutoInfoPeriod.SelectedIndex = 1;
	        						}
	        						numericUpDown_cfg_AutoInfoUpdatePoint.Value = ainfo_upt;
	        						RefreshNumericUpDown(numericUpDown_cfg_AutoInfoUpdatePoint);
	        						// Each mask bit drives one checkbox, from bit 0 (balance) to
	        						// bit 5 (ET4). For example, mask 0x05 ticks Balance and ET1
	        						// and clears the others.
	        						checkBox_cfg_AutoInfo_Balance.Checked = ((ainfo_params & 0x01) > 0);
	        						checkBox_cfg_AutoInfo_ETotal.Checked = ((ainfo_params & 0x02) > 0);
	        						checkBox_cfg_AutoInfo_ET1.Checked = ((ainfo_params & 0x04) > 0);
	        						checkBox_cfg_AutoInfo_ET2.Checked = ((ainfo_params & 0x08) > 0);
	        						checkBox_cfg_AutoInfo_ET3.Checked = ((ainfo_params & 0x10) > 0);
	        						checkBox_cfg_AutoInfo_ET4.Checked = ((ainfo_params & 0x20) > 0);
	        						checkBox_sendUserCfg.Checked = true;
	        					}
	        					break;
          						case eModuleParam.PARAM_TCP_PORT_SERVER:
          							// This entry is read only when the module type is 3G.
          							if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G)
	        						{
        				       		 	u16_tmp = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt + 1]);
            				        	textBox_cfg_3G_server_port.Text = u16_tmp.ToString();
            							cnt += 2;
					            		checkBox_sendMainCfg.Checked = true;
            						}
	        					break;
          						case eModuleParam.PARAM_SETTING_3G:
          							if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G)
	        						{
	        							// For 3G the low two bits select the network list index
	        							// (0–3), and bits 0x10, 0x20, 0x40 and 0x80 drive CSD,
	        							// server, cenc and btl. For example, 0xA1 gives network
	        							// index 1 with server and btl on, and CSD and cenc off.
	        							byte channels = cmd_data[cnt];
	        							cnt++;
	        							comboBox_3g_network.SelectedIndex = (channels & 0x03);
	        							if((channels & 0x10) != 0)
	        							{
	        								checkBox_ch_csd.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_csd.Checked = false;
	        							}
	        							if((channels & 0x20) != 0)
	        							{
	        								checkBox_ch_server.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_server.Checked = false;
	        							}
	        							if((channels & 0x40) != 0)
	        							{
	        								checkBox_ch_cenc.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_cenc.Checked = false;
	        							}
	        							if((channels & 0x80) != 0)
	        							{
	        								checkBox_ch_btl.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_btl.Checked = false;
	        							}
	        							checkBox_sendMainCfg.Checked = true;
										decode_flag = 0x01;
	        						}
	        						if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT)
	        						{
	        							byte channels = cmd_data[cnt];
	        							cnt++;
	        							
	        							// Bit 0x01 wins over 0x08: if both are set, client mode is
	        							// chosen. If neither is set, only the cenc box is cleared
	        							// and the radio buttons keep their previous state.
	        							if((channels & 0x01) > 0)
	        							{
		        							checkBox_ch_cenc_iot.Checked = true;
		        							radioButton_cenc_client.Checked = true;
		        							radioButton_cenc_server.Checked = false;
	        							}
	        							else if((channels & 0x08) > 0)
	        							{
		        							checkBox_ch_cenc_iot.Checked = true;
		        							radioButton_cenc_client.Checked = false;
		        							radioButton_cenc_server.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_cenc_iot.Checked = false;
	        							}
	        							if((channels & 0x02) != 0)
	        							{
	        								checkBox_ch_mqtt_iot.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_mqtt_iot.Checked = false;
	        							}
	        							if((channels & 0x04) != 0)
	        							{
	        								checkBox_ch_btl_iot.Checked = true;
	        							}
	        							else
	        							{
	        								checkBox_ch_btl_iot.Checked = false;
	        							}
	        							checkBox_sendMainCfg.Checked = true;
										decode_flag = 0x01;
	        						}
	        						
	        						break;
  										case eModuleParam.PARAM_BTL:
  											// The bootloader entry is read for 3G and IoT modules:
  											// a two-byte port followed by the IP string.
  											if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G ||comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT)
	        								{
	        									u16_tmp = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt + 1]);
	            								textBox_cfg_3G_btl_port.Text = u16_tmp.ToString();
            									cnt += 2;
            									string ip_addr = GetStringParam(0, cmd_data, ref cnt);
												textBox_cfg_3G_btl_ip.Text = ip_addr;
					            				checkBox_sendMainCfg.Checked = true;
	        								}
        								break;
  										case eModuleParam.PARAM_IOT_MQTT:
  											// MQTT payload for IoT modules: a two-byte port, then
  											// four strings in fixed order (IP, broker name, broker
  											// password, topic).
  											if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT)
	        								{
	        									u16_tmp = (ushort)(cmd_data[cnt] << 0x08 | cmd_data[cnt + 1]);
	            								textBox_cfg_iot_mqtt_port.Text = u16_tmp.ToString();
            									cnt += 2;
            									string ip_addr = GetStringParam(0, cmd_data, ref cnt);
            									string broker_name = GetStringParam(0, cmd_data, ref cnt);
            									string broker_pwd = GetStringParam(0, cmd_data, ref cnt);
            									string topic = GetStringParam(0, cmd_data, ref cnt);
												textBox_cfg_iot_mqtt_ip.Text = ip_addr;
												textBox_cfg_iot_mqtt_name.Text = broker_name;
												textBox_cfg_iot_mqtt_password.Text = broker_pwd;
												textBox_cfg_iot_mqtt_topic.Text = topic;
					            				checkBox_sendMainCfg.Checked = true;
	        								}
        								break;
 										default:
 											// Any id without a case aborts the decode, because its
 											// payload length is unknown and the rest of the buffer
 											// cannot be walked.
 											return 0;
		 								}
 										// Skips one byte after the point where the case left cnt.
 										// If the next byte is 3, the loop ends; otherwise that
 										// same byte is read as the next entry's id.
 										cnt++;
 										if(cmd_data[cnt] == 3)
 										{
 											end = true;
 										}
        							}
 									// The old password from the header goes to the admin password
 									// field when the main-config box is checked, which any
 									// main-section entry above does. Otherwise it goes to the user
 									// password field.
 									if(checkBox_sendMainCfg.Checked)
 									{
 										textBox_cfg_AdminPass.Text = old_pwd;
 									}
	        						else
 									{
 										textBox_cfg_UserPass.Text = old_pwd;
	        						}
 									return (byte)(decode_flag+1);
 								}
	        			}
 					}
 				return 0;
        }

        /// <summary>
        /// Adds the typed number to the phone list unless an equal entry is already there. Does
        /// nothing while the list is disabled, which it is during a send.
        /// </summary>
        private void button_AddToList_Click(object sender, EventArgs e)
        {
            if (listBox_Phones.Enabled && comboBox_Number.Text != null && comboBox_Number.Text != string.Empty)
            {
                bool repeat = false;
                for (int i = 0; i < listBox_Phones.Items.Count; i++)
                {
                    // Appending NUMBER_MARK to both sides makes a match mean either the same
                    // number, or an entry that is the typed number followed by NUMBER_MARK and
                    // more text. A typed number that is merely a shorter prefix of an entry is not
                    // counted as a repeat.
                    if ((listBox_Phones.Items[i].ToString() + NUMBER_MARK).StartsWith(comboBox_Number.Text + NUMBER_MARK))
                    {
                        repeat = true;
                        break;
                    }
                }

                if (repeat == false)
                {
                    listBox_Phones.Items.Add(comboBox_Number.Text);
                }
            }
        }

        /// <summary>
        /// Clears only the main connection settings, the system address shown in the status bar and
        /// the CSD/GPRS boxes. The NTP, user and other sections keep their values.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            textBox_cfg_AdminPass.Text = String.Empty;
            textBox_cfg_ApnUser.Text = String.Empty;
            textBox_cfg_ApnName.Text = String.Empty;
            textBox_cfg_ApnPass.Text = String.Empty;
            textBox_cfg_IP.Text = String.Empty;
            textBox_cfg_NewAdminPass.Text = String.Empty;
            toolStripStatusLabel_SysAddress.Text = String.Empty;
            textBox_cfg_Port.Text = String.Empty;
            checkBox_cfg_CSD.Checked = false;
            checkBox_cfg_GPRS.Checked = false;
            // The timeout goes back to its lowest allowed value and the clock re-init interval to
            // 24.
            numericUpDown_cfg_Timeout.Value = numericUpDown_cfg_Timeout.Minimum;
            numericUpDown_cfg_TimeInit.Value = 24;
        }

        private void button_ClearPhoneList_Click(object sender, EventArgs e)
        {
            if (listBox_Phones.Enabled)
            {
                listBox_Phones.Items.Clear();
            }
        }

        /// <summary>
        /// The send buttons are turned on only after a successful connect, and parameter sending
        /// only when at least one settings section is ticked.
        /// </summary>
        private void button_Connect_Click(object sender, EventArgs e)
        {
            if (ProcessConnect())
            {
                button_SendCommand.Enabled = true;
                button_SendParams.Enabled = (checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked);
            }
        }

        /// <summary>
        /// Opens the channel chosen by isDirectMode and returns whether it is usable. In modem mode
        /// it opens the connection, switches the modem to the preferred SMS storage and saves the
        /// connection settings. In direct mode it validates the settings, saves them and opens a
        /// direct session through mek and comm.
        /// </summary>
        private bool ProcessConnect()
        {
            // Resets the form first so that every attempt, including a reconnect from a send,
            // starts from the same state.
            ResetToInitialState();
            if (isDirectMode == false)
            {
                bool ret = OpenConnection();
                if (ret)
                {
                    button_GetMessages.Enabled = true;
                    comboBox_Storage.Enabled = true;
                    // The connection settings file is rewritten only when the storage switch
                    // succeeds; on failure the open connection is closed and false is returned.
                    if (ChangeModemMessageStorage(GetPrefferedSMSMessageStorage()))
                    {
                        SaveAsBinaryFormat(connectionSettings, lastConnectionSettingsFilename);
                    }
                    else
                    {
                        connection.Close();
                        return false;
                    }
                }
                else
                {
                    button_GetMessages.Enabled = false;
                    comboBox_Storage.Enabled = false;
                    return ret;
                }
                // Both send buttons are left off here; button_Connect_Click turns them back on
                // after a true result.
                button_SendCommand.Enabled = false;
                button_SendParams.Enabled = false;
            }
            else
            {
				bool ret = CheckNewConnectionSettings();
				if (ret == false)
				{
					return false;
				}

                SaveAsBinaryFormat(connectionSettings, lastConnectionSettingsFilename);

                try
                {
					// The direct-access transport is loaded from Exchange\DrtRS232.dll under
					// CurrentDir.
					mek.SetCommunications(CurrentDir + "\\Exchange" + "\\DrtRS232.dll");
					
					comm.Activate();
					// Any previous direct session is closed first. A nonzero code is turned into
					// an exception with comm's description, which the catch below shows in a
					// message box before returning false.
					int err = comm.SendDirectCloseComm();
					if (err != 0)
					{
						throw new Exception(comm.GetErrorDescription(err));
					}
					// The meter password is sent wrapped in parentheses, together with the session
					// time and the zero-based index of the selected meter COM port.
					mek.OpenDirect("", "(" + textBox_MeterPassword.Text + ")", (ushort)numericUpDown_DirectTime.Value, (comboBox_MeterCom.SelectedIndex));
					
					ModemConnected("Соединение установлено!");

					button_SendCommand.Enabled = false;
					button_SendParams.Enabled = false;

				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					return false;
				}
                return true;
            }
            return true;
        }

        /// <summary>
        /// Builds the selected command and sends it. In modem mode it goes to the first number in
        /// the list, or to the typed number when the list is empty; in direct mode it goes over the
        /// direct channel. The command index is remapped by module type with the same rules as
        /// GetCommandId.
        /// </summary>
        private void button_CreateCommand_Click(object sender, EventArgs e)
        {
            int cmd_id = comboBox_Command.SelectedIndex;

            if (comboBox_Command.SelectedIndex > -1)
            {
            	// For GSM_2 and GSM_3 every command other than index 0 becomes command 5.
            	if((comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_2) || (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3))
            	{
		            if (cmd_id > 0)
		            {
	            		cmd_id = 5;
		            }
		        }
		
				// For 3G, non-zero indexes are shifted by 3, so index 2 becomes 5. These commands
				// are refused for more than one listed number and for the direct channel.
				if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G && cmd_id > 0)
				{
					if(listBox_Phones.Items.Count > 1 && isDirectMode == false)
					{
						MessageBox.Show(this, "Данная команда применима только к одному номеру телефона.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if(isDirectMode == true)
					{
						MessageBox.Show(this, "Данная команда не поддержана для канала прямого доступа.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					
					cmd_id += 3;

				}
				// IoT commands are refused outside the direct channel; their non-zero indexes are
				// shifted by 3 in the same way.
				if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT)
				{
					if(isDirectMode == false)
					{
						MessageBox.Show(this, "Данная команда поддержана только для канала прямого доступа.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if(cmd_id > 0)
					{
						cmd_id += 3;
					}
				}
            	
            	
                if (cmd_id == (int)eModemCommands.SetBand)
                {
					// The band list is zero-based, but the parameter passed on is one-based: the
					// first entry sends "1".
					int param = comboBox_Params.SelectedIndex + 1;
                    if (AcceptSettings(cmd_id, param.ToString()) == false)
                    {
                        return;
                    }
                }
                else  if (AcceptSettings(cmd_id, textBox_Params.Text) == false)
                {
                    return;
                }
            }

            // When no command is selected, the block above is skipped and whatever messages are
            // already prepared are sent.
            if (isDirectMode == false)
            {

                // A closed or missing modem connection is reopened before sending; if that fails,
                // nothing is sent.
                if (connection == null ||  connection.IsOpen()== false)
                {
                    if (ProcessConnect())
                    {
                        if (listBox_Phones.Items.Count == 0)
                        {
                            button_Send_Click(comboBox_Number.Text);
                            return;
                        }

                        // The list is normalised first, and only its first entry is handed to
                        // button_Send_Click from here.
                        NormalizeList();

                        listBox_Phones.SelectedIndex = 0;
                        button_Send_Click(listBox_Phones.Items[listBox_Phones.SelectedIndex].ToString());
                    }
                }
                else
                {
                    if (listBox_Phones.Items.Count == 0)
                    {
                        button_Send_Click(comboBox_Number.Text);
                        return;
                    }

                    NormalizeList();

                    listBox_Phones.SelectedIndex = 0;
                    button_Send_Click(listBox_Phones.Items[listBox_Phones.SelectedIndex].ToString());
                }
            }
            else
            {
                // In direct mode the session is reopened on every press, then the part at
                // messToSendIdx is sent and the index advances.
                if (ProcessConnect())
                {
                    SendDirectData(convertedSmsList[messToSendIdx++]);
                }
                return;
            }
        }

        /// <summary>
        /// Rebuilds the message text without sending it: from the selected command and its
        /// parameter when command mode is on, or from the settings alone otherwise.
        /// </summary>
        private void button_CreateSms_Click(object sender, EventArgs e)
        {
            if (checkBox_CreateCommand.Checked)
            {
                if (comboBox_Command.SelectedIndex > -1)
                {
                    int cmd = GetCommandId();
                    if (cmd != (int)eModemCommands.SetBand)
                    {
                        AcceptSettings(cmd, textBox_Params.Text);
                    }
                    else
                    {
                        // Band commands take the one-based band index instead of the text
                        // parameter, as in button_CreateCommand_Click.
                        AcceptSettings(cmd, (comboBox_Params.SelectedIndex + 1).ToString());
                    }


                    return;
                }
                else 
                {
                    // With command mode on but no command chosen, the preview is cleared.
                    textBox_TextSms.Clear();
                }
            }
            else
            {
                // Id -1 asks AcceptSettings for a settings message with no command.
                AcceptSettings(-1, string.Empty);
            }
        }

        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            // Deletion needs confirmation; the messages are removed from the storage currently
            // selected on the form.
            if (MessageBox.Show(this, "Удалить все сообщения?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            string storageString = GetMessageStorage();
            DeleteAllSms(storageString);
        }

        /// <summary>
        /// Removes the selected number and moves the selection one entry up.
        /// </summary>
        private void button_DeletePhone_Click(object sender, EventArgs e)
        {
            if (!listBox_Phones.Enabled)
            {
                return;
            }

            int idx = listBox_Phones.SelectedIndex;
            listBox_Phones.Items.Remove(listBox_Phones.SelectedItem);
            if (listBox_Phones.Items.Count > 0 && idx > -1)
            {
                // When the first entry (index 0) was removed, the selection becomes -1, which
                // leaves nothing selected.
                listBox_Phones.SelectedIndex = idx - 1;
            }
        }

        private void button_Detect_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on while ports and modems are scanned and the two lists
            // refilled.
            Cursor.Current = Cursors.WaitCursor;
            FillConnectedModemsNportsComboboxes();
			Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only modem mode is handled; in direct mode the button does nothing.
        /// </summary>
        private void button_Disconnect_Click(object sender, EventArgs e)
        {
            if (isDirectMode == false)
            {
                if (connection != null && connection.IsOpen())
                {
                    connection.Close();
                }
                else
                {
                    WriteReport("Подключение отсутствует.");
                }

                ModemDisconnected("Соединение разорвано.");
                ResetToInitialState();
            }
            return;
        }

        private void button_GetMessages_Click(object sender, EventArgs e)
        {
            DisplayMessages();
        }

        /// <summary>
        /// Writes the phone list to a chosen .txt file after normalising it. Errors from writing
        /// are shown in a message box and the list stays as it is.
        /// </summary>
        private void button_ListExport_Click(object sender, EventArgs e)
        {
            if (listBox_Phones.Enabled == false)
            {
                return;
            }

            if (listBox_Phones.Items.Count == 0)
            {
                WriteReport("В списке отсутствуют элементы для сохранения.");
                return;
            }


            List<string> numbersToExport = new List<string>();
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Directory.GetCurrentDirectory();
            sfd.Filter = String.Format("{0} (*.txt)|*.txt", "Список телефонных номеров");
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The list is normalised only after the user confirms a file name, so cancelling
                // the dialog leaves it untouched.
                NormalizeList();
                foreach (object obj in listBox_Phones.Items)
                {
                    numbersToExport.Add(obj as String);
                }
                try
                {
                    SavePhoneNumbers(numbersToExport, sfd.FileName);
                    WriteReport("Список номеров сохранен.");
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button_ListImport_Click(object sender, EventArgs e)
        {
            if (listBox_Phones.Enabled == false)
            {
                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "(*.txt)|*.txt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                LoadPhoneNumbers(ofd.FileName, true);
            }
        }

        /// <summary>
        /// Loads meter settings from a .dat file with binary deserialisation. If reading or the
        /// cast to MeterSettings fails, the error is shown and the current settings stay in place.
        /// </summary>
        private void button_LoadMeterSettings_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = String.Format("{0} (*.dat)|*.dat", "Настройки счетчика");
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    meterSettings = (MeterSettings)LoadFromBinaryFile(ofd.FileName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, exc.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The form is updated only after a successful load.
                ApplyMeterSettings();
            }
        }

        /// <summary>
        /// Saves the meter settings to a .dat file, but only if AcceptSettings accepts the current
        /// form values; the toolbar save button is enabled only after such a save.
        /// </summary>
        private void button_SaveMeterSettings_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Directory.GetCurrentDirectory();
            sfd.Filter = String.Format("{0} (*.dat)|*.dat", "Настройки счетчика");
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (AcceptSettings(-1, String.Empty))
                {
                    SaveAsBinaryFormat(meterSettings, sfd.FileName);
                    toolStripButton_SaveSettings.Enabled = true;
                }
				
            }
        }

        /// <summary>
        /// Sends the first prepared part to one phone number and starts the wait timer. Before
        /// sending it records how many messages are already stored and clears the storage if the
        /// new parts would not fit.
        /// </summary>
        private void button_Send_Click(string phoneNumber)
        {
            // The number must contain '+'. On rejection the send buttons, left off by
            // ProcessConnect or by an earlier send, are turned back on so the user can retry.
            if (phoneNumber == String.Empty || phoneNumber.Contains("+") == false)
            {
                MessageBox.Show(this, "Введите номер абонента в международном формате: +(код страны)(код оператора)(номер телефона).", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                button_SendParams.Enabled = (checkBox_sendMainCfg.Checked | checkBox_sendUserCfg.Checked);
                button_SendCommand.Enabled = true;
                return;
            }

            // A number not yet in the history combobox is added to it and also written to
            // phonesFilename.
            if (comboBox_Number.Items.Contains(phoneNumber) == false)
            {
                comboBox_Number.Items.Add(phoneNumber);
                SavePhoneNumbers(phoneNumber, phonesFilename);
            }

            if (convertedSmsList == null || convertedSmsList.Count == 0)
            {
                MessageBox.Show(this, "Нет сообщений для отправки.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // On a read failure both counts fall back to 0 and Delete All is enabled;
                // otherwise Delete All stays disabled during the send.
                oldSmsQuantity = connection.ReadMessages(PhoneMessageStatus.All, GetPrefferedSMSMessageStorage()).Length;
                toolStripStatusLabel_SmsQuantity.Text = oldSmsQuantity.ToString();
                button_DeleteAll.Enabled = false;
                oldSmsQuantityAll = connection.GetMessageMemoryStatusAll(GetPrefferedSMSMessageStorage()).Used;
            }
            catch (Exception exc)
            {
                WriteReport(exc.Message);
                oldSmsQuantity = 0;
                oldSmsQuantityAll = 0;
                button_DeleteAll.Enabled = true;
            }

            // Example: with MAX_SMS_ON_SIM - 2 messages stored and 3 parts to send, the total is
            // one over the limit, so the preferred storage is emptied first.
            if ((oldSmsQuantity + convertedSmsList.Count) > MAX_SMS_ON_SIM)
            {
                string storage = GetPrefferedSMSMessageStorage();
                DeleteAllSms(storage);
            }

            // messToSendIdx advances even if the send fails. The controls are locked and the timer
            // started only on success.
            if (SendSms(convertedSmsList[messToSendIdx++]))
            {
                waitInterval = (int)numericUpDown_WaitInterval.Value;

                numericUpDown_WaitInterval.Enabled = false;
                checkBox_DontStartTimer.Enabled = false;
                comboBox_Number.Enabled = false;
                listBox_Phones.Enabled = false;

                button_SendParams.Enabled = false;
                button_SendCommand.Enabled = false;

                // A zero interval or the "don't start" box sets timerOff instead of a countdown,
                // but the timer below is still started.
                if (waitInterval == 0 || checkBox_DontStartTimer.Checked == true)
                {
                    label_RemainingTime.Text = String.Format("Таймер не запущен", waitInterval);
                    timerOff = true;
                }
                else
                {
                    label_RemainingTime.Text = String.Format("{0} сек.", waitInterval);
                    timerOff = false;
                    button_StopTimer.Visible = true;
                }

                timer.Start();
                button_Abort.Visible = true;
                label_RemainingTime.Visible = true;
                listBox_Phones.Enabled = false;
                comboBox_Number.Enabled = false;
            }
        }

        /// <summary>
        /// Pauses or resumes the running timer, switching the button caption between "Запуск" and
        /// "Приостановить".
        /// </summary>
        private void button_StopTimer_Click(object sender, EventArgs e)
        {
            if (timer.Enabled)
            {
                timer.Stop();
                button_StopTimer.Text = "Запуск";
            }
            else
            {
                timer.Start();
                button_StopTimer.Text = "Приостановить";
            }
        }

        /// <summary>
        /// Environment.Exit ends the whole process with code 0 at once, stopping any other running
        /// threads.
        /// </summary>
        private void GARVIRIA_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(0);
        }

        private void checkBox_DontStartTimer_CheckedChanged(object sender, EventArgs e)
        {
            // The interval can be edited only while the timer is set to start.
            numericUpDown_WaitInterval.Enabled = !checkBox_DontStartTimer.Checked;
        }

        // The command of comboBox_Command in the numbering of eModemCommands, for the current module type.
        private int GetCommandId()
        {
			int cmd = comboBox_Command.SelectedIndex;
			
			if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_2 || comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3)
			{
	            if (cmd > 0)
	            {
	            	cmd = 5;
	            }
	        }
	        
			// Example: on a 3G or IoT module index 2 becomes 5; index 0 stays 0 for every module
			// type.
			if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_3G && cmd > 0)
			{
				cmd += 3;
			}
			if(comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT && cmd > 0)
			{
				cmd += 3;
			}
			return cmd;
        }

        /// <summary>
        /// Shows the parameter input the chosen command needs: none for Reset,
        /// SetCssdAndGprsStatic, GetInfo and ReadSettings, a prefilled text box for PowerOff, the
        /// band list for SetBand, and a free text box otherwise.
        /// </summary>
        private void comboBox_Command_SelectedIndexChanged(object sender, EventArgs e)
        {
			int cmd = GetCommandId();
			
			if(cmd == (int)eModemCommands.Reset)
            {
                textBox_Params.Clear();
                textBox_Params.Visible = false;
                comboBox_Params.Visible = false;
                return;
            }
            if(cmd == (int)eModemCommands.SetCssdAndGprsStatic)
            {
                textBox_Params.Clear();
                textBox_Params.Visible = false;
                comboBox_Params.Visible = false;
                return;
            }
            if(cmd == (int)eModemCommands.GetInfo)
            {
                textBox_Params.Clear();
                textBox_Params.Visible = false;
                comboBox_Params.Visible = false;
                return;
            }
            if(cmd == (int)eModemCommands.PowerOff)
            {
                textBox_Params.Clear();
                // PowerOff starts with "60" as its parameter.
                textBox_Params.Text = "60";
                textBox_Params.Visible = true;
                comboBox_Params.Visible = false;
                return;
            }
            if(cmd == (int)eModemCommands.ReadSettings)
            {
                textBox_Params.Clear();
                textBox_Params.Visible = false;
                comboBox_Params.Visible = false;
                return;
            }
            if(cmd == (int)eModemCommands.SetBand)
            {
                textBox_Params.Clear();
                textBox_Params.Visible = false;
                comboBox_Params.Visible = true;
                // SetBand starts on the first band, which is sent as "1".
                comboBox_Params.SelectedIndex = 0;
                return;
            }
            textBox_Params.Clear();
            textBox_Params.Visible = true;
            comboBox_Params.Visible = false;
        }

        /// <summary>
        /// The port and modem lists are filled in parallel, so one index selects both. Echoing an
        /// index that already matches does not raise SelectedIndexChanged again, so the pair does
        /// not loop.
        /// </summary>
        private void comboBox_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_Modems.SelectedIndex = comboBox_ComPort.SelectedIndex;
        }
        

        private void comboBox_Modems_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_ComPort.SelectedIndex = comboBox_Modems.SelectedIndex;
        }

        private void comboBox_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '+' and Backspace (code 8) reach the text; every other key, Enter
            // included, is swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '+' && e.KeyChar != 8)
            {
                e.Handled = true;
            }

            // Enter adds the typed number to the phone list, as the Add button does.
            if (e.KeyChar == '\r')
            {
                button_AddToList_Click(null, null);
            }
        }

        private void comboBox_SmsNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rawSmsList != null)
            {
                // rawSmsList is indexed in step with comboBox_SmsNum, so choosing a part shows
                // that part's text.
                textBox_TextSms.Text = rawSmsList[comboBox_SmsNum.SelectedIndex];
            }
        }

        private void connection_ModemConnected(object sender, EventArgs e)
        {
            // Invoke runs the connected handler on the form's thread and waits for it, so the
            // handler touches controls only from that thread.
            this.Invoke(onModemConnected, "Модем подключен.");
        }

        private void connection_ModemDisconnected(object sender, EventArgs e)
        {
            // The disconnected notice is passed to the form's thread the same way.
            this.Invoke(onModemDisconnected, "Модем не подключен.");
        }
        #endregion
    }
}
