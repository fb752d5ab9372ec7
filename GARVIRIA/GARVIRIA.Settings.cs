/*
 * Copies the form's GSM meter settings and serial connection settings into meterSettings and
 * connectionSettings, checks them and reports problems in message boxes, and moves settings
 * between the form, files and the modem's SIM. Sending first runs AcceptSettings, saves
 * meterSettings to lastMeterSettingsFilename and opens the connection through ProcessConnect if it
 * is not open. It then sends convertedSmsList by SMS to each phone or over the direct channel;
 * saving to the SIM wipes SIM storage and stores the same list. Reading walks the SIM messages,
 * picks the module type from each stored message and passes decoded bytes to DecodeSettings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using ModemComm;
using ModemComm.GsmCommunication;
using ModemComm.PduConverter;

using SMStextCreator;

namespace GARVIRIA
{
	public partial class GARVIRIA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills meterSettings from the controls and returns false after showing a warning when a
		/// check fails; fields assigned before the failing check keep their new values, so
		/// meterSettings can be left partly updated.
		/// </summary>
		private bool CheckMeterSettings()
		{
			// Any exception, such as an OverflowException from casting a NumericUpDown decimal
			// outside the byte, ushort or sbyte range, is shown to the user and turned into a
			// false result.
			try
			{
				meterSettings.ModuleType = (byte)comboBox_GsmType.SelectedIndex;
				
				// These two flags gate the MAIN and USER blocks below; with both cleared only the
				// module type and admin password are taken from the form.
				meterSettings.SendMainSettings = checkBox_sendMainCfg.Checked;
				meterSettings.SendUserSettings = checkBox_sendUserCfg.Checked;
				
				// ***************** ПАРОЛи *****************
				meterSettings.AdminPassword = ReplaceZ(textBox_cfg_AdminPass.Text);
				//********************************************************
				// MAIN параметры
				// ***************************************************
				if (meterSettings.SendMainSettings){ 
					// *** РЕЖИМ РАБОТЫ 
					eModemMode modemMode = GetModemMode();
					// The mode is derived from the CSD, GPRS, dynamic IP and CENC controls; see
					// GetModemMode for the combinations.
					meterSettings.WorkMode = (byte)modemMode;
					
					// Частота
					meterSettings.GsmBand = (byte)comboBox_cfg_Band.SelectedIndex;
					// *** GPRS параметры ****
					meterSettings.AccessPointName = ReplaceZ(textBox_cfg_ApnName.Text); 
					meterSettings.AccessPointLogin = ReplaceZ(textBox_cfg_ApnUser.Text);
					meterSettings.AccessPointPassword = ReplaceZ(textBox_cfg_ApnPass.Text);
					// Адрес и Порт сервера
					meterSettings.IPaddress = ReplaceZ(textBox_cfg_IP.Text);
					meterSettings.TCPport = textBox_cfg_Port.Text;
					// *** Период загрузки
					meterSettings.Period = numericUpDown_cfg_Timeout.Value.ToString();
					//Периодичность инициализации часов
					meterSettings.TimeReInitClock = (byte)numericUpDown_cfg_TimeInit.Value;
					
					// *** Смена пароля ADMIN
					meterSettings.NewAdminPassword = ReplaceZ(textBox_cfg_NewAdminPass.Text);
					//*********** 3G модем ********
					if (meterSettings.ModuleType == (int)GsmType.GSM_3G){
						// For 3G the low bits of Settings3G hold the network combo index and the
						// high nibble holds option flags; for example index 2 with CSD and BTL
						// checked gives 0x02 | 0x10 | 0x80 = 0x92.
						meterSettings.TCPPortServer = textBox_cfg_3G_server_port.Text;
						meterSettings.Settings3G = (byte)comboBox_3g_network.SelectedIndex;
						if (checkBox_ch_csd.Checked){
							meterSettings.Settings3G |= 0x10;
						}
						if (checkBox_ch_server.Checked){
							meterSettings.Settings3G |= 0x20;
						}
						if (checkBox_ch_cenc.Checked){
							meterSettings.Settings3G |= 0x40;
						}
						if (checkBox_ch_btl.Checked){
							meterSettings.Settings3G |= 0x80;
						}
						
						// The BTL server and port are only copied when the BTL option is on, so
						// otherwise the previous values remain in meterSettings.
						if (checkBox_ch_btl.Checked){
							meterSettings.BtlServer = ReplaceZ(textBox_cfg_3G_btl_ip.Text);
							meterSettings.BtlPort = textBox_cfg_3G_btl_port.Text;
						}
						
					}
					//***********************
					//*********** NB IoT модем ********
					if (meterSettings.ModuleType == (int)GsmType.GSM_IoT){
						// IoT reuses Settings3G with its own bit layout and starts from zero: 0x01
						// CENC client, 0x08 CENC in the other radio mode, 0x02 MQTT, 0x04 BTL.
						meterSettings.Settings3G = 0;
						if (checkBox_ch_cenc_iot.Checked){
							if (radioButton_cenc_client.Checked){
								meterSettings.Settings3G |= 0x01;
							}
							else{
								meterSettings.Settings3G |= 0x08;// MQTT_IOT
							}
						}
						if (checkBox_ch_mqtt_iot.Checked){
							meterSettings.Settings3G |= 0x02;
							meterSettings.MQTTServer = ReplaceZ(textBox_cfg_iot_mqtt_ip.Text);
							meterSettings.MQTTPort = textBox_cfg_iot_mqtt_port.Text;
							meterSettings.MQTTName = ReplaceZ(textBox_cfg_iot_mqtt_name.Text);
							meterSettings.MQTTPassword = ReplaceZ(textBox_cfg_iot_mqtt_password.Text);
							meterSettings.MQTTTopic = ReplaceZ(textBox_cfg_iot_mqtt_topic.Text);
						}
						if (checkBox_ch_btl_iot.Checked){
							meterSettings.Settings3G |= 0x04;
							// The IoT BTL option reads the same address and port text boxes as the
							// 3G option.
							meterSettings.BtlServer = ReplaceZ(textBox_cfg_3G_btl_ip.Text);
							meterSettings.BtlPort = textBox_cfg_3G_btl_port.Text;
						}
						
					}
					//***********************
					// Проверка шаблонов баланса и пароля
					int blTemlIdx = textBox_cfg_BalanceTemplate.Text.IndexOf(',');
					// The balance template is one or two templates split by the first comma, each
					// at most 20 characters. Example: "12345,xxxxxxxxxxxxxxxxxxxxxxxxx" has the
					// comma at 5 and 25 characters after it, so the third condition rejects it.
					if ((blTemlIdx == -1 && textBox_cfg_BalanceTemplate.Text.Length > 20) ||
					    (blTemlIdx != -1 && blTemlIdx > 20 ) ||
					    (blTemlIdx != -1 && blTemlIdx <= 20 && (textBox_cfg_BalanceTemplate.Text.Length - (blTemlIdx + 1)) > 20) ){
						MessageBox.Show(this, "Длина одного шаблона не должна превышать 20 символов!" , "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					
					// Only ASCII letters and digits match; an empty new password skips the check,
					// so no change is requested.
					Regex symbols = new Regex(@"^[\da-zA-Z]+$",RegexOptions.Compiled);
					if (meterSettings.NewAdminPassword.Length > 0 && !symbols.IsMatch(meterSettings.NewAdminPassword)){
						MessageBox.Show(this, "Пароль должен содержать только латинские символы и цифры!" , "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					
					//*****************************************************
					// Работа по Bluetooth
					meterSettings.BluetoothEnable = checkBox_cfg_Bluetooth.Checked;
					// The PIN is copied only when Bluetooth is on; otherwise the old PIN stays in
					// meterSettings.
					if (meterSettings.BluetoothEnable)
						meterSettings.BluetoothPin = textBox_cfg_BT_pin.Text;
					
					// *** NTP параметры ***
					meterSettings.ConfigNtp = checkBox_cfg_NTP.Checked;
					meterSettings.ConfigGeo = checkBox_cfg_Geo.Checked;
					meterSettings.ConfigNarodmon = checkBox_cfg_Narodmon.Checked;
					
					// Each ConfigNtp, ConfigGeo and ConfigNarodmon flag marks whether that group
					// is sent, and only then are its detailed fields taken from the form.
					if (meterSettings.ConfigNtp){
						meterSettings.NtpEnable = checkBox_cfg_NtpSwitch.Checked;
						meterSettings.NtpUpdatePeriod = (UInt16)numericUpDown_cfg_Ntp_Period.Value;
						meterSettings.NtpTimeZone = (sbyte)numericUpDown_cfg_Ntp_Zone.Value;
						meterSettings.NtpServerAddress = textBox_cfg_Ntp_Url.Text;
					}
					// **********************
					// *** GEO параметры ***
					if (meterSettings.ConfigGeo){
						meterSettings.GeoEnable = checkBox_cfg_GeoSwitch.Checked;
						meterSettings.GeoUpdatePeriod = (ushort)numericUpDown_cfg_Geo_Period.Value;
					}
					// **********************
					// *** NARODMON параметры ***
					if (meterSettings.ConfigNarodmon){
						meterSettings.NarodmonEnable = checkBox_cfg_NarodmonSwitch.Checked;
						meterSettings.NarodmonUpdatePeriod = (ushort)numericUpDown_cfg_Narodmon_Period.Value;
						meterSettings.NarodmonServer = textBox_cfg_Narodmon_Url.Text;
						meterSettings.NarodmonPort = textBox_cfg_Narodmon_Port.Text;
					}
					// **********************
				}
				
				
				
				
				
				
				
				//*********************************************
				// USER параметры
				//*********************************************
				if (meterSettings.SendUserSettings){ 
					
					// *** Пароль пользовательского режима
					meterSettings.UserPassword = textBox_cfg_UserPass.Text;
					
					// *** Смена Пароля
					meterSettings.NewUserPassword = textBox_cfg_NewUserPass.Text;
					// Same letters-and-digits rule as the new admin password; an empty new user
					// password is allowed.
					Regex symbols = new Regex(@"^[\da-zA-Z]+$",RegexOptions.Compiled);
					if (meterSettings.NewUserPassword.Length > 0 && !symbols.IsMatch(meterSettings.NewUserPassword)){
						MessageBox.Show(this, "Пароль должен содержать только латинские символы и цифры!" , "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					
					// *** Номер мобильного администратора
					meterSettings.UserNumber = textBox_cfg_UserNumber.Text;
					
					// *** ПАРОЛЬ БЕЗ АВТОРИЗАЦИИ
					meterSettings.AllowUserCmd = checkBox_cfg_CheckUserPass.Checked;
					// *** Balance
					meterSettings.BalanceEnable = checkBox_cfg_BalanceEnable.Checked;
					meterSettings.BalanceUpdatePeriod = (UInt16)numericUpDown_cfg_BalanceUpdatePeriod.Value;
					meterSettings.BalanceUssd = textBox_cfg_BalanceUssd.Text;
					meterSettings.BalanceTemplate= textBox_cfg_BalanceTemplate.Text;
					meterSettings.BalanceTreshold = (ushort)numericUpDown_cfg_BalanceTreshold.Value;
					// *** AutoInfo
					meterSettings.AutoInfoEnable = checkBox_cfg_AutoInfoEnable.Checked;
					// The combo index is stored one higher, so the first item becomes 1.
					meterSettings.AutoInfoUpdatePeriodType = (byte)(comboBox_cfg_AutoInfoPeriod.SelectedIndex+1);
					meterSettings.AutoInfoUpdatePoint = (byte)numericUpDown_cfg_AutoInfoUpdatePoint.Value;
					// Bit mask of values included in automatic reports: 0x01 balance, 0x02 total
					// energy, 0x04 to 0x20 tariffs 1 to 4; for example balance plus total gives
					// 0x03.
					meterSettings.AutoInfoParams =  0;
					if (checkBox_cfg_AutoInfo_Balance.Checked)
						meterSettings.AutoInfoParams |= 0x01;
					if (checkBox_cfg_AutoInfo_ETotal.Checked)
						meterSettings.AutoInfoParams |= 0x02;
					if (checkBox_cfg_AutoInfo_ET1.Checked)
						meterSettings.AutoInfoParams |= 0x04;
					if (checkBox_cfg_AutoInfo_ET2.Checked)
						meterSettings.AutoInfoParams |= 0x08;
					if (checkBox_cfg_AutoInfo_ET3.Checked)
						meterSettings.AutoInfoParams |= 0x10;
					if (checkBox_cfg_AutoInfo_ET4.Checked)
						meterSettings.AutoInfoParams |= 0x20;
					
				}
				
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message , "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps the CSD and GPRS checkboxes to a mode: neither gives SMS, CSD alone gives CSD, and
		/// GPRS adds a static or dynamic IP mode, combined with CSD when that is also checked. The
		/// CENC checkbox only matters with a dynamic IP.
		/// </summary>
		private eModemMode GetModemMode()
		{
			eModemMode modemMode = eModemMode.MODEM_MODE__SMS;
			if (checkBox_cfg_CSD.Checked){
				if (checkBox_cfg_GPRS.Checked){
					if (radioButton_cfg_DinamicIP.Checked){
						modemMode = (checkButton_cfg_DinamicIP_CENC.Checked) ? eModemMode.MODEM_MODE__DYN_CENC_CSD : eModemMode.MODEM_MODE__DYN_CSD;
					}
					else{
						modemMode = eModemMode.MODEM_MODE__STA_CSD;
					}
					
				}
				else{
					modemMode = eModemMode.MODEM_MODE__CSD;
				}
			}else{
				if (checkBox_cfg_GPRS.Checked){
					if (radioButton_cfg_DinamicIP.Checked){
						modemMode = (checkButton_cfg_DinamicIP_CENC.Checked) ? eModemMode.MODEM_MODE__DYN_CENC : eModemMode.MODEM_MODE__DYN;
					}
					else{
						modemMode = eModemMode.MODEM_MODE__STA;
					}
				}
				else{
					modemMode = eModemMode.MODEM_MODE__SMS;
				}
			}
			
			return modemMode;
		}
		
		
		
		
		/// <summary>
		/// Checks port, baud rate and timeout before writing anything, so on failure
		/// connectionSettings keeps its previous values and focus moves to the bad control.
		/// </summary>
		private bool CheckNewConnectionSettings()
		{
			//check ComPort
			string comPort;
			try{
				// An empty port name is raised as FormatException so that it shares the catch
				// block's message.
				if (0 == comboBox_ComPort.Text.Length)
					throw new FormatException();
				comPort = comboBox_ComPort.Text;
			}catch(Exception){
				MessageBox.Show(this, "Имя COM-порта задано неверно.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				comboBox_ComPort.Focus();
				return false;
			}
			
			//check BaudRate
			int baudRate;
			try{
				baudRate = int.Parse(comboBox_BaudRate.Text);
			}catch(Exception){
				MessageBox.Show(this, "Некорректное значение (бит/сек).", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				comboBox_BaudRate.Focus();
				return false;
			}
			
			//check Timeout
			int timeoutMs;
			try{
				timeoutMs = int.Parse(textBox_Timeout.Text);
				// Zero or negative timeouts are rejected, while values above 5000 ms are clamped
				// to 5000 and written back to the text box; for example 8000 becomes 5000.
				if (timeoutMs <= 0){
					MessageBox.Show(this, "Значение таймаута задано неверно (0 - 5000 мс).", 
					                "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					
					textBox_Timeout.Focus();
					return false;
				}
				if (timeoutMs > 5000){
					textBox_Timeout.Text = "5000";
					timeoutMs = 5000;
				}
			}catch(Exception){
				MessageBox.Show(this, "Значение таймаута задано неверно (0 - 5000 мс).", 
				                "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
				textBox_Timeout.Focus();
				return false;
			}
			
			connectionSettings.Port = comPort;
			connectionSettings.BaudRate = baudRate;
			connectionSettings.Timeout = timeoutMs;
			connectionSettings.WaitResponse = (int)numericUpDown_WaitInterval.Value;
			connectionSettings.SMSstorage = comboBox_MessageStorage.SelectedIndex;
			connectionSettings.Comm = comboBox_MeterCom.SelectedIndex;
			
			return true;
		}
		
		/// <summary>
		/// Returns whatever object graph the BinaryFormatter file holds; the caller must cast it to
		/// the expected type.
		/// </summary>
		private object LoadFromBinaryFile(string fileName)
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (Stream stream = File.OpenRead(fileName)){
				return bf.Deserialize(stream);
			}
		}
		
		/// <summary>
		/// Adds each line of the file to the multicast list box or to the single-number combo box,
		/// skipping entries already present, so reloading the same file adds nothing.
		/// </summary>
		private void LoadPhoneNumbers(string path, bool isMulticasting){
			using(StreamReader streamReader = File.OpenText(path)){
				string number = null;
				if (isMulticasting){
					while ((number = streamReader.ReadLine()) != null){
						if (!listBox_Phones.Items.Contains(number))
							listBox_Phones.Items.Add(number);
					}
				}
				else{
					while ((number = streamReader.ReadLine()) != null){
						if (!comboBox_Number.Items.Contains(number))
							comboBox_Number.Items.Add(number);
					}
				}
			}
		}
		
		/// <summary>
		/// FileMode.Create truncates an existing file, so each save fully replaces the previous
		/// settings file.
		/// </summary>
		private void SaveAsBinaryFormat(object settings, string fileName)
		{
			BinaryFormatter bf = new BinaryFormatter();
			using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None)){
				bf.Serialize(stream, settings);
			}
		}
		
		/// <summary>
		/// The StreamWriter opens in append mode, so each call adds a line and creates the file if
		/// it is missing.
		/// </summary>
		private void SavePhoneNumbers(string number, string fileName){
			using (StreamWriter streamWriter = new StreamWriter(fileName, true)){
				streamWriter.WriteLine(number);
			}
		}
		private void SavePhoneNumbers(List<string> numberList, string fileName){
			using (StreamWriter streamWriter = new StreamWriter(fileName, true)){
				foreach(string number in numberList){
					streamWriter.WriteLine(number);	
				}
			}
		}
		/// <summary>
		/// Cancels the wait for a reply by returning the form to its initial state and logging the
		/// cancellation.
		/// </summary>
		void button_Abort_Click(object sender, EventArgs e)
		{
			ResetToInitialState();
			WriteReport("Ожидание ответа отменено.");
		}
		void button_AcceptSettings_Click(object sender, EventArgs e)
		{
			// The IoT type is refused outside direct mode, and an empty convertedSmsList stops
			// here before the settings file is written.
			if (AcceptSettings(-1, String.Empty)){
				if (comboBox_GsmType.SelectedIndex == (int)GsmType.GSM_IoT && isDirectMode == false ){
					MessageBox.Show(this, "Данная команда поддержана только для канала прямого доступа." , "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				if (convertedSmsList.Count == 0){
					MessageBox.Show(this, "Не заданы параметры для отправки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				// The settings are saved before any connection attempt, so they are stored even if
				// connecting later fails.
				SaveAsBinaryFormat(meterSettings, lastMeterSettingsFilename);
				toolStripButton_SaveSettings.Enabled = true;
				
				if (isDirectMode == false){
					if (null == connection || !connection.IsOpen()){
						// Sending happens only if the connection opens; an empty phone list means
						// a single send to the number in the combo box.
						if (ProcessConnect()){
							// если список телефонов пуст, то один раз выполнить отправку
							if (listBox_Phones.Items.Count == 0){
								button_Send_Click(comboBox_Number.Text);
							}
							else{
								NormalizeList();

								int begin = listBox_Phones.SelectedIndex = 0;
								int end = ((listBox_Phones.Items.Count - 1) < listBox_Phones.SelectedIndex) ? listBox_Phones.Items.Count - 1 : listBox_Phones.SelectedIndex;
								for (int i = begin; i <= end; i++){
									listBox_Phones.SelectedIndex = i;
									button_Send_Click(listBox_Phones.Items[listBox_Phones.SelectedIndex].ToString());	
								}
							}
						}
					}else{
						// если список телефонов пуст, то один раз выполнить отправку
						if (listBox_Phones.Items.Count == 0){
							button_Send_Click(comboBox_Number.Text);
						}
						else{
							NormalizeList();

							int begin = listBox_Phones.SelectedIndex = 0;
							int end = ((listBox_Phones.Items.Count - 1) < listBox_Phones.SelectedIndex) ? listBox_Phones.Items.Count - 1 : listBox_Phones.SelectedIndex;
							for (int i = begin; i <= end; i++){
								listBox_Phones.SelectedIndex = i;
								button_Send_Click(listBox_Phones.Items[listBox_Phones.SelectedIndex].ToString());	
							}
						}
						
					}
				}
				else{
					//прямой доступ
					if (ProcessConnect())
						SendDirectData(convertedSmsList[messToSendIdx++]);
				}
			}
		}
		
		void button_SaveParams_Click(object sender, EventArgs e)
		{
			// Saves settings like the send path but writes convertedSmsList into SIM storage
			// instead of sending it.
			if (AcceptSettings(-1, String.Empty)){
				
				SaveAsBinaryFormat(meterSettings, lastMeterSettingsFilename);
				toolStripButton_SaveSettings.Enabled = true;
				
				if (null == connection || !connection.IsOpen()){
					if (ProcessConnect()){
						SaveParamToSim();
					}
				}	
				else{
					SaveParamToSim();
				}
			}
		}
		
		private void SaveParamToSim(){
			// All messages in SIM storage are deleted first, so after the loop the SIM holds
			// exactly the current list in order.
			DeleteAllSms("SM");
			for (int i = 0; i < convertedSmsList.Count; i++){
				SaveSms(convertedSmsList[i]);
			}
		}
		
		void button_ReadParams_Click(object sender, EventArgs e)
		{
			if (null == connection || !connection.IsOpen()){
				if (ProcessConnect()){
					ReadParamFromSim();
				}
			}
			else{
				ReadParamFromSim();
			}
			// The module type change handler is re-run even when the connection did not open or
			// reading failed.
			comboBox_GsmType_SelectedIndexChanged(sender, e);
		}
		
		private void ReadParamFromSim(){
			try{
				// Reads every SIM message, then handles stored unsent ones and received unread
				// ones in separate ways.
				DecodedShortMessage[] messages = this.connection.ReadMessages(PhoneMessageStatus.All, "SM");
				toolStripStatusLabel_SmsQuantity.Text = messages.Length.ToString();
				byte sms_read_cnt = 0;
				foreach(DecodedShortMessage message in messages){
					
					if (message.Status == PhoneMessageStatus.StoredUnsent){
						//выбор модема по адресу
						SmsSubmitPdu smsPdu = (SmsSubmitPdu)message.Data;
						// The destination of a stored unsent message selects the module type and
						// preset send checkboxes before its raw user data is decoded.
						if (smsPdu.DestinationAddress == "+71234567890"){
							comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_1;
							checkBox_sendMainCfg.Checked = false;
							checkBox_sendUserCfg.Checked = false;
						}
						else if (smsPdu.DestinationAddress == "+71234567891"){
							comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_2;
							checkBox_sendMainCfg.Checked = false;
							checkBox_sendUserCfg.Checked = false;
						}
						else if (smsPdu.DestinationAddress == "+71234567892"){
							comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_3G;
							checkBox_sendMainCfg.Checked = false;
							checkBox_sendUserCfg.Checked = true;
						}
						else if (smsPdu.DestinationAddress == "+71234567893"){
							comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_IoT;
							checkBox_sendMainCfg.Checked = false;
							checkBox_sendUserCfg.Checked = false;
						}
						else if (smsPdu.DestinationAddress == "+71234567894"){
							comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_3;
							checkBox_sendMainCfg.Checked = false;
							checkBox_sendUserCfg.Checked = false;
						}
						
						
						byte[] pData = PreDecodeSettings(message.Data, false);
						// DecodeSettings returns flags that are OR'ed together; any non-zero total
						// means at least one message yielded settings.
						sms_read_cnt |= DecodeSettings(pData);
					}
					else if (message.Status == PhoneMessageStatus.ReceivedUnread && sms_read_cnt < 2){
						comboBox_GsmType.SelectedIndex = (int)GsmType.GSM_3G;
						checkBox_sendMainCfg.Checked = false;
						checkBox_sendUserCfg.Checked = true;
						byte[] pData = PreDecodeSettings(message.Data, true);
						sms_read_cnt |= DecodeSettings(pData);
					}
					
				}
				WriteReport("Прочитано сообщений: " + messages.Length);
				if (sms_read_cnt != 0){
					MessageBox.Show(this, "Настройки прочитаны!" , "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else{
					MessageBox.Show(this, "Не найдено сообщений с настройками!" , "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}catch(Exception ecp){
				MessageBox.Show(this, ecp.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		
		/// <summary>
		/// Reads a NUL-terminated string at index with the system default encoding. If len is
		/// positive the field is fixed-width and index advances by len; otherwise it advances past
		/// the string and its terminator. Example: bytes "ab\0" at index 10 give "ab" and index 13
		/// with len 0, or index 26 with len 16.
		/// </summary>
		private string GetStringParam(UInt16 len, byte[]cmd_data, ref UInt16 index){
			
			UInt16 idx = 0;
			while (cmd_data[index+idx] != 0 && (index +idx < cmd_data.Length - 1)){
				++idx;
			}
			
			string s = System.Text.Encoding.Default.GetString(cmd_data, index, idx);
			
			if (len > 0){
				index += len;
			}else{
				index += idx;
				// +1 skeep NULL terminator
				++index;
			}
			
			return s;
		}
		
		/// <summary>
		/// Sets the value to the maximum, or to the minimum if it is already at the maximum, then
		/// restores it, so the control changes value twice and its value-change handling runs even
		/// though the final value is the same.
		/// </summary>
		private void RefreshNumericUpDown(NumericUpDown n){
			decimal val = n.Value;
			if (val != n.Maximum){
				n.Value = n.Maximum;
			}
			else{
				n.Value = n.Minimum;
			}
			n.Value = val;
		}
		
		/// <summary>
		/// With sms false the PDU's UserData is returned as is. Otherwise UserDataText is read as
		/// hex digit pairs into a zero-filled 80-byte buffer, bounded by UserDataLength/2 and the
		/// text length.
		/// </summary>
		private byte[] PreDecodeSettings(SmsPdu pdu, bool sms){
			byte[] pData;
			UInt16 idx = 0;
			if (sms == false){
				pData = pdu.UserData;
			}
			else{
				pData = new byte[80];
				while (idx < pdu.UserDataLength/2 && idx < pData.Length && (idx*2) + 1 < pdu.UserDataText.Length){
					char c = pdu.UserDataText[(idx*2)];
					// Digits above '9' map 'A' to 10 by subtracting 0x41 - 10; for example "3F"
					// gives 3 * 16 + 15 = 63.
					if (c > 0x39){
						c -= (char)(0x41-10);
					}
					else{
						c -= (char)0x30;
					}
					pData[idx] = (byte)(c*16);
					
					c = pdu.UserDataText[(idx*2) + 1];
					if (c > 0x39){
						c -= (char)(0x41-10);
					}
					else{
						c -= (char)0x30;
					}
					pData[idx] += (byte)c;
					
					++idx;
				}
			}
			return pData;
		}
		/// <summary>
		/// String form of the decoder: with sms false the text becomes its ASCII bytes; otherwise
		/// hex pairs fill a zero-filled 500-byte buffer, and a trailing odd digit is ignored
		/// because the loop runs to pdu.Length/2.
		/// </summary>
		private byte[] PreDecodeSettings(string pdu, bool sms){
			byte[] pData;
			UInt16 idx = 0;
			if (sms == false){
				pData = Encoding.ASCII.GetBytes(pdu);
			}
			else{
				pData = new byte[500];
				while (idx < pdu.Length/2 && idx < pData.Length){
					char c = pdu[(idx*2)];
					if (c > 0x39){
						c -= (char)(0x41-10);
					}
					else{
						c -= (char)0x30;
					}
					pData[idx] = (byte)(c*16);
					
					c = pdu[(idx*2) + 1];
					if (c > 0x39){
						c -= (char)(0x41-10);
					}
					else{
						c -= (char)0x30;
					}
					pData[idx] += (byte)c;
					
					++idx;
				}
			}
			return pData;
		}
	}
}
