using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

namespace GARVIRIA
{
    public partial class GARVIRIA : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARVIRIA));
            this.label_ChooseModem = new System.Windows.Forms.Label();
            this.comboBox_Modems = new System.Windows.Forms.ComboBox();
            this.tabControl_Data = new System.Windows.Forms.TabControl();
            this.tabPage_Params = new System.Windows.Forms.TabPage();
            this.groupBox_cnf_IOT = new System.Windows.Forms.GroupBox();
            this.radioButton_cenc_server = new System.Windows.Forms.RadioButton();
            this.radioButton_cenc_client = new System.Windows.Forms.RadioButton();
            this.checkBox_ch_btl_iot = new System.Windows.Forms.CheckBox();
            this.checkBox_ch_mqtt_iot = new System.Windows.Forms.CheckBox();
            this.groupBox_cnf_iot_mqtt = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox_cfg_iot_mqtt_topic = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox_cfg_iot_mqtt_password = new System.Windows.Forms.TextBox();
            this.textBox_cfg_iot_mqtt_name = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox_cfg_iot_mqtt_port = new System.Windows.Forms.TextBox();
            this.textBox_cfg_iot_mqtt_ip = new System.Windows.Forms.TextBox();
            this.groupBox_cnf_3G_btl = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_cfg_3G_btl_port = new System.Windows.Forms.TextBox();
            this.textBox_cfg_3G_btl_ip = new System.Windows.Forms.TextBox();
            this.groupBox_cnf_3G = new System.Windows.Forms.GroupBox();
            this.checkBox_ch_btl = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_3g_network = new System.Windows.Forms.ComboBox();
            this.checkBox_ch_cenc = new System.Windows.Forms.CheckBox();
            this.checkBox_ch_server = new System.Windows.Forms.CheckBox();
            this.checkBox_ch_csd = new System.Windows.Forms.CheckBox();
            this.groupBox_cfg_Band = new System.Windows.Forms.GroupBox();
            this.comboBox_cfg_Band = new System.Windows.Forms.ComboBox();
            this.groupBox_cfg_GsmType = new System.Windows.Forms.GroupBox();
            this.comboBox_GsmType = new System.Windows.Forms.ComboBox();
            this.groupBox_cfg_User = new System.Windows.Forms.GroupBox();
            this.checkBox_cfg_AutoInfo_ET4 = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_AutoInfo_ET3 = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_AutoInfo_ET2 = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_AutoInfo_ET1 = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_AutoInfo_ETotal = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_AutoInfo_Balance = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.numericUpDown_cfg_AutoInfoUpdatePoint = new System.Windows.Forms.NumericUpDown();
            this.comboBox_cfg_AutoInfoPeriod = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.checkBox_cfg_CheckUserPass = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.numericUpDown_cfg_BalanceTreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBox_cfg_AutoInfoEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_BalanceEnable = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_cfg_BalanceUssd = new System.Windows.Forms.TextBox();
            this.numericUpDown_cfg_BalanceUpdatePeriod = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox_cfg_BalanceTemplate = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_cfg_UserNumber = new System.Windows.Forms.TextBox();
            this.textBox_cfg_NewUserPass = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_cfg_UserPass = new System.Windows.Forms.TextBox();
            this.groupBox_cfg_Bluetooth = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_cfg_BT_pin = new System.Windows.Forms.TextBox();
            this.groupBox_cfg_Dop = new System.Windows.Forms.GroupBox();
            this.checkBox_cfg_Narodmon = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_Geo = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_NTP = new System.Windows.Forms.CheckBox();
            this.groupBox_cfg_Narodmon = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDown_cfg_Narodmon_Period = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_cfg_Narodmon_Port = new System.Windows.Forms.TextBox();
            this.checkBox_cfg_NarodmonSwitch = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox_cfg_Narodmon_Url = new System.Windows.Forms.TextBox();
            this.groupBox_cfg_Geo = new System.Windows.Forms.GroupBox();
            this.checkBox_cfg_GeoSwitch = new System.Windows.Forms.CheckBox();
            this.numericUpDown_cfg_Geo_Period = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox_cfg_NTP = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDown_cfg_Ntp_Zone = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_cfg_Ntp_Period = new System.Windows.Forms.NumericUpDown();
            this.textBox_cfg_Ntp_Url = new System.Windows.Forms.TextBox();
            this.checkBox_cfg_NtpSwitch = new System.Windows.Forms.CheckBox();
            this.groupBox_cfg_Timeout = new System.Windows.Forms.GroupBox();
            this.numericUpDown_cfg_TimeInit = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDown_cfg_Timeout = new System.Windows.Forms.NumericUpDown();
            this.groupBox_cfg_TCP = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_cfg_Port = new System.Windows.Forms.TextBox();
            this.textBox_cfg_IP = new System.Windows.Forms.TextBox();
            this.groupBox_cfg_GPRS = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_cfg_ApnPass = new System.Windows.Forms.TextBox();
            this.textBox_cfg_ApnUser = new System.Windows.Forms.TextBox();
            this.textBox_cfg_ApnName = new System.Windows.Forms.TextBox();
            this.groupBox_cfg_Mode = new System.Windows.Forms.GroupBox();
            this.checkButton_cfg_DinamicIP_CENC = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_Bluetooth = new System.Windows.Forms.CheckBox();
            this.radioButton_cfg_DinamicIP = new System.Windows.Forms.RadioButton();
            this.radioButton_cfg_StaticIP = new System.Windows.Forms.RadioButton();
            this.checkBox_cfg_GPRS = new System.Windows.Forms.CheckBox();
            this.checkBox_cfg_CSD = new System.Windows.Forms.CheckBox();
            this.groupBox_cfg_Access = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_cfg_NewAdminPass = new System.Windows.Forms.TextBox();
            this.textBox_cfg_AdminPass = new System.Windows.Forms.TextBox();
            this.groupBox_SendOptions = new System.Windows.Forms.GroupBox();
            this.button_ReadParams = new System.Windows.Forms.Button();
            this.checkBox_sendUserCfg = new System.Windows.Forms.CheckBox();
            this.checkBox_sendMainCfg = new System.Windows.Forms.CheckBox();
            this.button_SaveParams = new System.Windows.Forms.Button();
            this.button_SendParams = new System.Windows.Forms.Button();
            this.panel_ParamSendSms = new System.Windows.Forms.Panel();
            this.button_ListImport = new System.Windows.Forms.Button();
            this.button_ListExport = new System.Windows.Forms.Button();
            this.label_RemainingTime = new System.Windows.Forms.Label();
            this.checkBox_DontStartTimer = new System.Windows.Forms.CheckBox();
            this.button_Abort = new System.Windows.Forms.Button();
            this.button_StopTimer = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.listBox_Phones = new System.Windows.Forms.ListBox();
            this.numericUpDown_WaitInterval = new System.Windows.Forms.NumericUpDown();
            this.button_AddToList = new System.Windows.Forms.Button();
            this.button_ClearPhoneList = new System.Windows.Forms.Button();
            this.button_DeletePhone = new System.Windows.Forms.Button();
            this.label_Number = new System.Windows.Forms.Label();
            this.comboBox_Number = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBox_Params = new System.Windows.Forms.ComboBox();
            this.button_SendCommand = new System.Windows.Forms.Button();
            this.comboBox_Command = new System.Windows.Forms.ComboBox();
            this.textBox_Params = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox_cnf_3G_server = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_cfg_3G_server_port = new System.Windows.Forms.TextBox();
            this.tabPage_Expert = new System.Windows.Forms.TabPage();
            this.groupBox_PortSettings = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_MessageStorage = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_Storage = new System.Windows.Forms.ComboBox();
            this.button_GetMessages = new System.Windows.Forms.Button();
            this.button_DeleteAll = new System.Windows.Forms.Button();
            this.textBox_ReadSms = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBox_CreateCommand = new System.Windows.Forms.CheckBox();
            this.button_CreateSms = new System.Windows.Forms.Button();
            this.label_SymbolsNum = new System.Windows.Forms.Label();
            this.comboBox_SmsNum = new System.Windows.Forms.ComboBox();
            this.label_TextSms = new System.Windows.Forms.Label();
            this.textBox_TextSms = new System.Windows.Forms.TextBox();
            this.button_Disconnect = new System.Windows.Forms.Button();
            this.button_Connect = new System.Windows.Forms.Button();
            this.textBox_Timeout = new System.Windows.Forms.TextBox();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_DirectAccess = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_FindModems = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_About = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ClearSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LoadSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SaveSettings = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel_Direct = new System.Windows.Forms.Panel();
            this.comboBox_MeterCom = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button_MekSettings = new System.Windows.Forms.Button();
            this.button_DirectSettings = new System.Windows.Forms.Button();
            this.textBox_MeterPassword = new System.Windows.Forms.TextBox();
            this.numericUpDown_DirectTime = new System.Windows.Forms.NumericUpDown();
            this.panel_Modem = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_SysAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_SmsQuantity = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkBox_ch_cenc_iot = new System.Windows.Forms.CheckBox();
            this.tabControl_Data.SuspendLayout();
            this.tabPage_Params.SuspendLayout();
            this.groupBox_cnf_IOT.SuspendLayout();
            this.groupBox_cnf_iot_mqtt.SuspendLayout();
            this.groupBox_cnf_3G_btl.SuspendLayout();
            this.groupBox_cnf_3G.SuspendLayout();
            this.groupBox_cfg_Band.SuspendLayout();
            this.groupBox_cfg_GsmType.SuspendLayout();
            this.groupBox_cfg_User.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_AutoInfoUpdatePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_BalanceTreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_BalanceUpdatePeriod)).BeginInit();
            this.groupBox_cfg_Bluetooth.SuspendLayout();
            this.groupBox_cfg_Dop.SuspendLayout();
            this.groupBox_cfg_Narodmon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Narodmon_Period)).BeginInit();
            this.groupBox_cfg_Geo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Geo_Period)).BeginInit();
            this.groupBox_cfg_NTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Ntp_Zone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Ntp_Period)).BeginInit();
            this.groupBox_cfg_Timeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_TimeInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Timeout)).BeginInit();
            this.groupBox_cfg_TCP.SuspendLayout();
            this.groupBox_cfg_GPRS.SuspendLayout();
            this.groupBox_cfg_Mode.SuspendLayout();
            this.groupBox_cfg_Access.SuspendLayout();
            this.groupBox_SendOptions.SuspendLayout();
            this.panel_ParamSendSms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WaitInterval)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox_cnf_3G_server.SuspendLayout();
            this.tabPage_Expert.SuspendLayout();
            this.groupBox_PortSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_Direct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DirectTime)).BeginInit();
            this.panel_Modem.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ChooseModem
            // 
            this.label_ChooseModem.AutoSize = true;
            this.label_ChooseModem.Location = new System.Drawing.Point(3, 14);
            this.label_ChooseModem.Name = "label_ChooseModem";
            this.label_ChooseModem.Size = new System.Drawing.Size(97, 13);
            this.label_ChooseModem.TabIndex = 0;
            this.label_ChooseModem.Text = "Выберите модем:";
            // 
            // comboBox_Modems
            // 
            this.comboBox_Modems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Modems.FormattingEnabled = true;
            this.comboBox_Modems.Location = new System.Drawing.Point(101, 10);
            this.comboBox_Modems.Name = "comboBox_Modems";
            this.comboBox_Modems.Size = new System.Drawing.Size(338, 21);
            this.comboBox_Modems.TabIndex = 0;
            this.comboBox_Modems.SelectedIndexChanged += new System.EventHandler(this.comboBox_Modems_SelectedIndexChanged);
            // 
            // tabControl_Data
            // 
            this.tabControl_Data.Controls.Add(this.tabPage_Params);
            this.tabControl_Data.Controls.Add(this.tabPage_Expert);
            this.tabControl_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Data.Location = new System.Drawing.Point(0, 86);
            this.tabControl_Data.Name = "tabControl_Data";
            this.tabControl_Data.SelectedIndex = 0;
            this.tabControl_Data.Size = new System.Drawing.Size(1332, 605);
            this.tabControl_Data.TabIndex = 2;
            // 
            // tabPage_Params
            // 
            this.tabPage_Params.BackColor = System.Drawing.Color.White;
            this.tabPage_Params.Controls.Add(this.groupBox_cnf_IOT);
            this.tabPage_Params.Controls.Add(this.groupBox_cnf_iot_mqtt);
            this.tabPage_Params.Controls.Add(this.groupBox_cnf_3G_btl);
            this.tabPage_Params.Controls.Add(this.groupBox_cnf_3G);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Band);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_GsmType);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_User);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Bluetooth);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Dop);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Narodmon);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Geo);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_NTP);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Timeout);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_TCP);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_GPRS);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Mode);
            this.tabPage_Params.Controls.Add(this.groupBox_cfg_Access);
            this.tabPage_Params.Controls.Add(this.groupBox_SendOptions);
            this.tabPage_Params.Controls.Add(this.groupBox5);
            this.tabPage_Params.Controls.Add(this.groupBox_cnf_3G_server);
            this.tabPage_Params.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Params.Name = "tabPage_Params";
            this.tabPage_Params.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Params.Size = new System.Drawing.Size(1324, 579);
            this.tabPage_Params.TabIndex = 1;
            this.tabPage_Params.Text = "Установка параметров";
            // 
            // groupBox_cnf_IOT
            // 
            this.groupBox_cnf_IOT.Controls.Add(this.radioButton_cenc_server);
            this.groupBox_cnf_IOT.Controls.Add(this.radioButton_cenc_client);
            this.groupBox_cnf_IOT.Controls.Add(this.checkBox_ch_btl_iot);
            this.groupBox_cnf_IOT.Controls.Add(this.checkBox_ch_cenc_iot);
            this.groupBox_cnf_IOT.Controls.Add(this.checkBox_ch_mqtt_iot);
            this.groupBox_cnf_IOT.Location = new System.Drawing.Point(982, 4);
            this.groupBox_cnf_IOT.Name = "groupBox_cnf_IOT";
            this.groupBox_cnf_IOT.Size = new System.Drawing.Size(221, 206);
            this.groupBox_cnf_IOT.TabIndex = 19;
            this.groupBox_cnf_IOT.TabStop = false;
            this.groupBox_cnf_IOT.Text = "Режимы работы IoT модуля";
            // 
            // radioButton_cenc_server
            // 
            this.radioButton_cenc_server.AutoSize = true;
            this.radioButton_cenc_server.Location = new System.Drawing.Point(23, 55);
            this.radioButton_cenc_server.Name = "radioButton_cenc_server";
            this.radioButton_cenc_server.Size = new System.Drawing.Size(105, 17);
            this.radioButton_cenc_server.TabIndex = 9;
            this.radioButton_cenc_server.Text = "Режим сервера";
            this.radioButton_cenc_server.UseVisualStyleBackColor = true;
            // 
            // radioButton_cenc_client
            // 
            this.radioButton_cenc_client.AutoSize = true;
            this.radioButton_cenc_client.Checked = true;
            this.radioButton_cenc_client.Location = new System.Drawing.Point(23, 38);
            this.radioButton_cenc_client.Name = "radioButton_cenc_client";
            this.radioButton_cenc_client.Size = new System.Drawing.Size(136, 17);
            this.radioButton_cenc_client.TabIndex = 8;
            this.radioButton_cenc_client.TabStop = true;
            this.radioButton_cenc_client.Text = "Режим клиента CENC";
            this.radioButton_cenc_client.UseVisualStyleBackColor = true;
            // 
            // checkBox_ch_btl_iot
            // 
            this.checkBox_ch_btl_iot.AutoSize = true;
            this.checkBox_ch_btl_iot.Location = new System.Drawing.Point(6, 80);
            this.checkBox_ch_btl_iot.Name = "checkBox_ch_btl_iot";
            this.checkBox_ch_btl_iot.Size = new System.Drawing.Size(151, 17);
            this.checkBox_ch_btl_iot.TabIndex = 7;
            this.checkBox_ch_btl_iot.Text = "Клиент обновления ВПО";
            this.checkBox_ch_btl_iot.UseVisualStyleBackColor = true;
            this.checkBox_ch_btl_iot.CheckedChanged += new System.EventHandler(this.checkBox_ch_btl_iot_CheckedChanged);
            // 
            // checkBox_ch_mqtt_iot
            // 
            this.checkBox_ch_mqtt_iot.AutoSize = true;
            this.checkBox_ch_mqtt_iot.Location = new System.Drawing.Point(6, 100);
            this.checkBox_ch_mqtt_iot.Name = "checkBox_ch_mqtt_iot";
            this.checkBox_ch_mqtt_iot.Size = new System.Drawing.Size(96, 17);
            this.checkBox_ch_mqtt_iot.TabIndex = 2;
            this.checkBox_ch_mqtt_iot.Text = "Клиент MQTT";
            this.checkBox_ch_mqtt_iot.UseVisualStyleBackColor = true;
            this.checkBox_ch_mqtt_iot.CheckedChanged += new System.EventHandler(this.checkBox_ch_mqtt_iot_CheckedChanged);
            // 
            // groupBox_cnf_iot_mqtt
            // 
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.label40);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.textBox_cfg_iot_mqtt_topic);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.label44);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.label45);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.textBox_cfg_iot_mqtt_password);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.textBox_cfg_iot_mqtt_name);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.label42);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.label43);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.textBox_cfg_iot_mqtt_port);
            this.groupBox_cnf_iot_mqtt.Controls.Add(this.textBox_cfg_iot_mqtt_ip);
            this.groupBox_cnf_iot_mqtt.Location = new System.Drawing.Point(982, 303);
            this.groupBox_cnf_iot_mqtt.Name = "groupBox_cnf_iot_mqtt";
            this.groupBox_cnf_iot_mqtt.Size = new System.Drawing.Size(221, 147);
            this.groupBox_cnf_iot_mqtt.TabIndex = 22;
            this.groupBox_cnf_iot_mqtt.TabStop = false;
            this.groupBox_cnf_iot_mqtt.Text = "Клиент MQTT";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 120);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(34, 13);
            this.label40.TabIndex = 8;
            this.label40.Text = "Topic";
            // 
            // textBox_cfg_iot_mqtt_topic
            // 
            this.textBox_cfg_iot_mqtt_topic.Location = new System.Drawing.Point(97, 117);
            this.textBox_cfg_iot_mqtt_topic.MaxLength = 24;
            this.textBox_cfg_iot_mqtt_topic.Name = "textBox_cfg_iot_mqtt_topic";
            this.textBox_cfg_iot_mqtt_topic.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_iot_mqtt_topic.TabIndex = 9;
            this.textBox_cfg_iot_mqtt_topic.Text = "topic/";
            this.textBox_cfg_iot_mqtt_topic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 94);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 13);
            this.label44.TabIndex = 4;
            this.label44.Text = "Password";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 68);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(55, 13);
            this.label45.TabIndex = 5;
            this.label45.Text = "Username";
            // 
            // textBox_cfg_iot_mqtt_password
            // 
            this.textBox_cfg_iot_mqtt_password.Location = new System.Drawing.Point(97, 91);
            this.textBox_cfg_iot_mqtt_password.MaxLength = 24;
            this.textBox_cfg_iot_mqtt_password.Name = "textBox_cfg_iot_mqtt_password";
            this.textBox_cfg_iot_mqtt_password.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_iot_mqtt_password.TabIndex = 7;
            this.textBox_cfg_iot_mqtt_password.Text = "mqttpass";
            this.textBox_cfg_iot_mqtt_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_cfg_iot_mqtt_name
            // 
            this.textBox_cfg_iot_mqtt_name.Location = new System.Drawing.Point(97, 65);
            this.textBox_cfg_iot_mqtt_name.MaxLength = 24;
            this.textBox_cfg_iot_mqtt_name.Name = "textBox_cfg_iot_mqtt_name";
            this.textBox_cfg_iot_mqtt_name.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_iot_mqtt_name.TabIndex = 6;
            this.textBox_cfg_iot_mqtt_name.Text = "admin";
            this.textBox_cfg_iot_mqtt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 45);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(32, 13);
            this.label42.TabIndex = 1;
            this.label42.Text = "Порт";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 19);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(38, 13);
            this.label43.TabIndex = 2;
            this.label43.Text = "Адрес";
            // 
            // textBox_cfg_iot_mqtt_port
            // 
            this.textBox_cfg_iot_mqtt_port.Location = new System.Drawing.Point(97, 41);
            this.textBox_cfg_iot_mqtt_port.MaxLength = 5;
            this.textBox_cfg_iot_mqtt_port.Name = "textBox_cfg_iot_mqtt_port";
            this.textBox_cfg_iot_mqtt_port.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_iot_mqtt_port.TabIndex = 3;
            this.textBox_cfg_iot_mqtt_port.Text = "5228";
            this.textBox_cfg_iot_mqtt_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_cfg_iot_mqtt_ip
            // 
            this.textBox_cfg_iot_mqtt_ip.Location = new System.Drawing.Point(97, 16);
            this.textBox_cfg_iot_mqtt_ip.MaxLength = 50;
            this.textBox_cfg_iot_mqtt_ip.Name = "textBox_cfg_iot_mqtt_ip";
            this.textBox_cfg_iot_mqtt_ip.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_iot_mqtt_ip.TabIndex = 2;
            this.textBox_cfg_iot_mqtt_ip.Text = "203.0.113.10";
            this.textBox_cfg_iot_mqtt_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_cnf_3G_btl
            // 
            this.groupBox_cnf_3G_btl.Controls.Add(this.label8);
            this.groupBox_cnf_3G_btl.Controls.Add(this.label11);
            this.groupBox_cnf_3G_btl.Controls.Add(this.textBox_cfg_3G_btl_port);
            this.groupBox_cnf_3G_btl.Controls.Add(this.textBox_cfg_3G_btl_ip);
            this.groupBox_cnf_3G_btl.Enabled = false;
            this.groupBox_cnf_3G_btl.Location = new System.Drawing.Point(982, 216);
            this.groupBox_cnf_3G_btl.Name = "groupBox_cnf_3G_btl";
            this.groupBox_cnf_3G_btl.Size = new System.Drawing.Size(221, 82);
            this.groupBox_cnf_3G_btl.TabIndex = 20;
            this.groupBox_cnf_3G_btl.TabStop = false;
            this.groupBox_cnf_3G_btl.Text = "Обновление ВПО";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Порт";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Адрес";
            // 
            // textBox_cfg_3G_btl_port
            // 
            this.textBox_cfg_3G_btl_port.Location = new System.Drawing.Point(97, 51);
            this.textBox_cfg_3G_btl_port.MaxLength = 5;
            this.textBox_cfg_3G_btl_port.Name = "textBox_cfg_3G_btl_port";
            this.textBox_cfg_3G_btl_port.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_3G_btl_port.TabIndex = 3;
            this.textBox_cfg_3G_btl_port.Text = "5228";
            this.textBox_cfg_3G_btl_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_cfg_3G_btl_ip
            // 
            this.textBox_cfg_3G_btl_ip.Location = new System.Drawing.Point(97, 23);
            this.textBox_cfg_3G_btl_ip.MaxLength = 50;
            this.textBox_cfg_3G_btl_ip.Name = "textBox_cfg_3G_btl_ip";
            this.textBox_cfg_3G_btl_ip.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_3G_btl_ip.TabIndex = 2;
            this.textBox_cfg_3G_btl_ip.Text = "203.0.113.10";
            this.textBox_cfg_3G_btl_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_cnf_3G
            // 
            this.groupBox_cnf_3G.Controls.Add(this.checkBox_ch_btl);
            this.groupBox_cnf_3G.Controls.Add(this.label6);
            this.groupBox_cnf_3G.Controls.Add(this.comboBox_3g_network);
            this.groupBox_cnf_3G.Controls.Add(this.checkBox_ch_cenc);
            this.groupBox_cnf_3G.Controls.Add(this.checkBox_ch_server);
            this.groupBox_cnf_3G.Controls.Add(this.checkBox_ch_csd);
            this.groupBox_cnf_3G.Enabled = false;
            this.groupBox_cnf_3G.Location = new System.Drawing.Point(982, 6);
            this.groupBox_cnf_3G.Name = "groupBox_cnf_3G";
            this.groupBox_cnf_3G.Size = new System.Drawing.Size(221, 150);
            this.groupBox_cnf_3G.TabIndex = 18;
            this.groupBox_cnf_3G.TabStop = false;
            this.groupBox_cnf_3G.Text = "Режимы работы 3G модуля";
            // 
            // checkBox_ch_btl
            // 
            this.checkBox_ch_btl.AutoSize = true;
            this.checkBox_ch_btl.Location = new System.Drawing.Point(6, 87);
            this.checkBox_ch_btl.Name = "checkBox_ch_btl";
            this.checkBox_ch_btl.Size = new System.Drawing.Size(151, 17);
            this.checkBox_ch_btl.TabIndex = 6;
            this.checkBox_ch_btl.Text = "Клиент обновления ВПО";
            this.checkBox_ch_btl.UseVisualStyleBackColor = true;
            this.checkBox_ch_btl.CheckedChanged += new System.EventHandler(this.checkBox_ch_btl_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Работа в сетях";
            // 
            // comboBox_3g_network
            // 
            this.comboBox_3g_network.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_3g_network.FormattingEnabled = true;
            this.comboBox_3g_network.Items.AddRange(new object[] {
            "Автоматический выбор",
            "3G",
            "2G"});
            this.comboBox_3g_network.Location = new System.Drawing.Point(116, 116);
            this.comboBox_3g_network.Name = "comboBox_3g_network";
            this.comboBox_3g_network.Size = new System.Drawing.Size(99, 21);
            this.comboBox_3g_network.TabIndex = 4;
            this.comboBox_3g_network.SelectedIndexChanged += new System.EventHandler(this.comboBox_3g_network_SelectedIndexChanged);
            // 
            // checkBox_ch_cenc
            // 
            this.checkBox_ch_cenc.AutoSize = true;
            this.checkBox_ch_cenc.Location = new System.Drawing.Point(6, 64);
            this.checkBox_ch_cenc.Name = "checkBox_ch_cenc";
            this.checkBox_ch_cenc.Size = new System.Drawing.Size(94, 17);
            this.checkBox_ch_cenc.TabIndex = 3;
            this.checkBox_ch_cenc.Text = "Клиент CENC";
            this.checkBox_ch_cenc.UseVisualStyleBackColor = true;
            this.checkBox_ch_cenc.CheckedChanged += new System.EventHandler(this.checkBox_ch_cenc_CheckedChanged);
            // 
            // checkBox_ch_server
            // 
            this.checkBox_ch_server.AutoSize = true;
            this.checkBox_ch_server.Location = new System.Drawing.Point(6, 42);
            this.checkBox_ch_server.Name = "checkBox_ch_server";
            this.checkBox_ch_server.Size = new System.Drawing.Size(106, 17);
            this.checkBox_ch_server.TabIndex = 2;
            this.checkBox_ch_server.Text = "Режим сервера";
            this.checkBox_ch_server.UseVisualStyleBackColor = true;
            this.checkBox_ch_server.CheckedChanged += new System.EventHandler(this.checkBox_ch_server_CheckedChanged);
            // 
            // checkBox_ch_csd
            // 
            this.checkBox_ch_csd.AutoSize = true;
            this.checkBox_ch_csd.Location = new System.Drawing.Point(6, 20);
            this.checkBox_ch_csd.Name = "checkBox_ch_csd";
            this.checkBox_ch_csd.Size = new System.Drawing.Size(81, 17);
            this.checkBox_ch_csd.TabIndex = 1;
            this.checkBox_ch_csd.Text = "CSD канал";
            this.checkBox_ch_csd.UseVisualStyleBackColor = true;
            // 
            // groupBox_cfg_Band
            // 
            this.groupBox_cfg_Band.Controls.Add(this.comboBox_cfg_Band);
            this.groupBox_cfg_Band.Location = new System.Drawing.Point(263, 200);
            this.groupBox_cfg_Band.Name = "groupBox_cfg_Band";
            this.groupBox_cfg_Band.Size = new System.Drawing.Size(211, 49);
            this.groupBox_cfg_Band.TabIndex = 8;
            this.groupBox_cfg_Band.TabStop = false;
            this.groupBox_cfg_Band.Text = "Частотный диапазон";
            // 
            // comboBox_cfg_Band
            // 
            this.comboBox_cfg_Band.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cfg_Band.FormattingEnabled = true;
            this.comboBox_cfg_Band.Items.AddRange(new object[] {
            "Автоматический выбор",
            "900 МГц",
            "1800 МГц"});
            this.comboBox_cfg_Band.Location = new System.Drawing.Point(9, 19);
            this.comboBox_cfg_Band.Name = "comboBox_cfg_Band";
            this.comboBox_cfg_Band.Size = new System.Drawing.Size(194, 21);
            this.comboBox_cfg_Band.TabIndex = 0;
            // 
            // groupBox_cfg_GsmType
            // 
            this.groupBox_cfg_GsmType.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_cfg_GsmType.Controls.Add(this.comboBox_GsmType);
            this.groupBox_cfg_GsmType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_cfg_GsmType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_cfg_GsmType.Location = new System.Drawing.Point(8, 6);
            this.groupBox_cfg_GsmType.Name = "groupBox_cfg_GsmType";
            this.groupBox_cfg_GsmType.Size = new System.Drawing.Size(249, 49);
            this.groupBox_cfg_GsmType.TabIndex = 3;
            this.groupBox_cfg_GsmType.TabStop = false;
            this.groupBox_cfg_GsmType.Text = "Тип модуля";
            // 
            // comboBox_GsmType
            // 
            this.comboBox_GsmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GsmType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox_GsmType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBox_GsmType.FormattingEnabled = true;
            this.comboBox_GsmType.Items.AddRange(new object[] {
            "GSM I",
            "GSM II",
            "3G",
            "IoT",
            "GSM III"});
            this.comboBox_GsmType.Location = new System.Drawing.Point(8, 18);
            this.comboBox_GsmType.Name = "comboBox_GsmType";
            this.comboBox_GsmType.Size = new System.Drawing.Size(232, 21);
            this.comboBox_GsmType.TabIndex = 0;
            this.comboBox_GsmType.SelectedIndexChanged += new System.EventHandler(this.comboBox_GsmType_SelectedIndexChanged);
            // 
            // groupBox_cfg_User
            // 
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfo_ET4);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfo_ET3);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfo_ET2);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfo_ET1);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfo_ETotal);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfo_Balance);
            this.groupBox_cfg_User.Controls.Add(this.label37);
            this.groupBox_cfg_User.Controls.Add(this.numericUpDown_cfg_AutoInfoUpdatePoint);
            this.groupBox_cfg_User.Controls.Add(this.comboBox_cfg_AutoInfoPeriod);
            this.groupBox_cfg_User.Controls.Add(this.label38);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_CheckUserPass);
            this.groupBox_cfg_User.Controls.Add(this.label34);
            this.groupBox_cfg_User.Controls.Add(this.numericUpDown_cfg_BalanceTreshold);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_AutoInfoEnable);
            this.groupBox_cfg_User.Controls.Add(this.checkBox_cfg_BalanceEnable);
            this.groupBox_cfg_User.Controls.Add(this.label35);
            this.groupBox_cfg_User.Controls.Add(this.textBox_cfg_BalanceUssd);
            this.groupBox_cfg_User.Controls.Add(this.numericUpDown_cfg_BalanceUpdatePeriod);
            this.groupBox_cfg_User.Controls.Add(this.label36);
            this.groupBox_cfg_User.Controls.Add(this.label32);
            this.groupBox_cfg_User.Controls.Add(this.label33);
            this.groupBox_cfg_User.Controls.Add(this.textBox_cfg_BalanceTemplate);
            this.groupBox_cfg_User.Controls.Add(this.label31);
            this.groupBox_cfg_User.Controls.Add(this.textBox_cfg_UserNumber);
            this.groupBox_cfg_User.Controls.Add(this.textBox_cfg_NewUserPass);
            this.groupBox_cfg_User.Controls.Add(this.label30);
            this.groupBox_cfg_User.Controls.Add(this.textBox_cfg_UserPass);
            this.groupBox_cfg_User.Enabled = false;
            this.groupBox_cfg_User.Location = new System.Drawing.Point(263, 421);
            this.groupBox_cfg_User.Name = "groupBox_cfg_User";
            this.groupBox_cfg_User.Size = new System.Drawing.Size(713, 150);
            this.groupBox_cfg_User.TabIndex = 17;
            this.groupBox_cfg_User.TabStop = false;
            this.groupBox_cfg_User.Text = "Настройки пользователя";
            // 
            // checkBox_cfg_AutoInfo_ET4
            // 
            this.checkBox_cfg_AutoInfo_ET4.AutoSize = true;
            this.checkBox_cfg_AutoInfo_ET4.Location = new System.Drawing.Point(636, 131);
            this.checkBox_cfg_AutoInfo_ET4.Name = "checkBox_cfg_AutoInfo_ET4";
            this.checkBox_cfg_AutoInfo_ET4.Size = new System.Drawing.Size(39, 17);
            this.checkBox_cfg_AutoInfo_ET4.TabIndex = 17;
            this.checkBox_cfg_AutoInfo_ET4.Text = "Т4";
            this.checkBox_cfg_AutoInfo_ET4.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_AutoInfo_ET3
            // 
            this.checkBox_cfg_AutoInfo_ET3.AutoSize = true;
            this.checkBox_cfg_AutoInfo_ET3.Location = new System.Drawing.Point(591, 131);
            this.checkBox_cfg_AutoInfo_ET3.Name = "checkBox_cfg_AutoInfo_ET3";
            this.checkBox_cfg_AutoInfo_ET3.Size = new System.Drawing.Size(39, 17);
            this.checkBox_cfg_AutoInfo_ET3.TabIndex = 16;
            this.checkBox_cfg_AutoInfo_ET3.Text = "Т3";
            this.checkBox_cfg_AutoInfo_ET3.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_AutoInfo_ET2
            // 
            this.checkBox_cfg_AutoInfo_ET2.AutoSize = true;
            this.checkBox_cfg_AutoInfo_ET2.Location = new System.Drawing.Point(546, 131);
            this.checkBox_cfg_AutoInfo_ET2.Name = "checkBox_cfg_AutoInfo_ET2";
            this.checkBox_cfg_AutoInfo_ET2.Size = new System.Drawing.Size(39, 17);
            this.checkBox_cfg_AutoInfo_ET2.TabIndex = 15;
            this.checkBox_cfg_AutoInfo_ET2.Text = "Т2";
            this.checkBox_cfg_AutoInfo_ET2.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_AutoInfo_ET1
            // 
            this.checkBox_cfg_AutoInfo_ET1.AutoSize = true;
            this.checkBox_cfg_AutoInfo_ET1.Location = new System.Drawing.Point(505, 131);
            this.checkBox_cfg_AutoInfo_ET1.Name = "checkBox_cfg_AutoInfo_ET1";
            this.checkBox_cfg_AutoInfo_ET1.Size = new System.Drawing.Size(39, 17);
            this.checkBox_cfg_AutoInfo_ET1.TabIndex = 14;
            this.checkBox_cfg_AutoInfo_ET1.Text = "Т1";
            this.checkBox_cfg_AutoInfo_ET1.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_AutoInfo_ETotal
            // 
            this.checkBox_cfg_AutoInfo_ETotal.AutoSize = true;
            this.checkBox_cfg_AutoInfo_ETotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_cfg_AutoInfo_ETotal.Location = new System.Drawing.Point(505, 112);
            this.checkBox_cfg_AutoInfo_ETotal.Name = "checkBox_cfg_AutoInfo_ETotal";
            this.checkBox_cfg_AutoInfo_ETotal.Size = new System.Drawing.Size(128, 17);
            this.checkBox_cfg_AutoInfo_ETotal.TabIndex = 13;
            this.checkBox_cfg_AutoInfo_ETotal.Text = "Энергия суммарная";
            this.checkBox_cfg_AutoInfo_ETotal.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_AutoInfo_Balance
            // 
            this.checkBox_cfg_AutoInfo_Balance.AutoSize = true;
            this.checkBox_cfg_AutoInfo_Balance.Location = new System.Drawing.Point(505, 94);
            this.checkBox_cfg_AutoInfo_Balance.Name = "checkBox_cfg_AutoInfo_Balance";
            this.checkBox_cfg_AutoInfo_Balance.Size = new System.Drawing.Size(63, 17);
            this.checkBox_cfg_AutoInfo_Balance.TabIndex = 12;
            this.checkBox_cfg_AutoInfo_Balance.Text = "Баланс";
            this.checkBox_cfg_AutoInfo_Balance.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(502, 45);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(45, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "Период";
            // 
            // numericUpDown_cfg_AutoInfoUpdatePoint
            // 
            this.numericUpDown_cfg_AutoInfoUpdatePoint.Location = new System.Drawing.Point(654, 70);
            this.numericUpDown_cfg_AutoInfoUpdatePoint.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_cfg_AutoInfoUpdatePoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cfg_AutoInfoUpdatePoint.Name = "numericUpDown_cfg_AutoInfoUpdatePoint";
            this.numericUpDown_cfg_AutoInfoUpdatePoint.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_AutoInfoUpdatePoint.TabIndex = 11;
            this.numericUpDown_cfg_AutoInfoUpdatePoint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cfg_AutoInfoUpdatePoint.ValueChanged += new System.EventHandler(this.numericUpDown_cfg_AutoInfoUpdatePoint_ValueChanged);
            // 
            // comboBox_cfg_AutoInfoPeriod
            // 
            this.comboBox_cfg_AutoInfoPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cfg_AutoInfoPeriod.FormattingEnabled = true;
            this.comboBox_cfg_AutoInfoPeriod.Items.AddRange(new object[] {
            "Ежедневно",
            "Ежемесячно"});
            this.comboBox_cfg_AutoInfoPeriod.Location = new System.Drawing.Point(586, 42);
            this.comboBox_cfg_AutoInfoPeriod.Name = "comboBox_cfg_AutoInfoPeriod";
            this.comboBox_cfg_AutoInfoPeriod.Size = new System.Drawing.Size(121, 21);
            this.comboBox_cfg_AutoInfoPeriod.TabIndex = 10;
            this.comboBox_cfg_AutoInfoPeriod.Visible = false;
            this.comboBox_cfg_AutoInfoPeriod.SelectedIndexChanged += new System.EventHandler(this.comboBox_cfg_AutoInfoPeriod_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(502, 72);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 13);
            this.label38.TabIndex = 2;
            this.label38.Text = "Номер часа/дня";
            // 
            // checkBox_cfg_CheckUserPass
            // 
            this.checkBox_cfg_CheckUserPass.Location = new System.Drawing.Point(9, 97);
            this.checkBox_cfg_CheckUserPass.Name = "checkBox_cfg_CheckUserPass";
            this.checkBox_cfg_CheckUserPass.Size = new System.Drawing.Size(211, 51);
            this.checkBox_cfg_CheckUserPass.TabIndex = 3;
            this.checkBox_cfg_CheckUserPass.Text = "Разрешить текстовые команды с телефона пользователя без проверки пароля";
            this.checkBox_cfg_CheckUserPass.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(254, 71);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(76, 13);
            this.label34.TabIndex = 1;
            this.label34.Text = "USSD запрос";
            // 
            // numericUpDown_cfg_BalanceTreshold
            // 
            this.numericUpDown_cfg_BalanceTreshold.Location = new System.Drawing.Point(407, 120);
            this.numericUpDown_cfg_BalanceTreshold.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_cfg_BalanceTreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cfg_BalanceTreshold.Name = "numericUpDown_cfg_BalanceTreshold";
            this.numericUpDown_cfg_BalanceTreshold.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_BalanceTreshold.TabIndex = 8;
            this.numericUpDown_cfg_BalanceTreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // checkBox_cfg_AutoInfoEnable
            // 
            this.checkBox_cfg_AutoInfoEnable.AutoSize = true;
            this.checkBox_cfg_AutoInfoEnable.Location = new System.Drawing.Point(505, 18);
            this.checkBox_cfg_AutoInfoEnable.Name = "checkBox_cfg_AutoInfoEnable";
            this.checkBox_cfg_AutoInfoEnable.Size = new System.Drawing.Size(192, 17);
            this.checkBox_cfg_AutoInfoEnable.TabIndex = 9;
            this.checkBox_cfg_AutoInfoEnable.Text = "Включить авто-информирование";
            this.checkBox_cfg_AutoInfoEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_BalanceEnable
            // 
            this.checkBox_cfg_BalanceEnable.AutoSize = true;
            this.checkBox_cfg_BalanceEnable.Location = new System.Drawing.Point(257, 18);
            this.checkBox_cfg_BalanceEnable.Name = "checkBox_cfg_BalanceEnable";
            this.checkBox_cfg_BalanceEnable.Size = new System.Drawing.Size(170, 17);
            this.checkBox_cfg_BalanceEnable.TabIndex = 4;
            this.checkBox_cfg_BalanceEnable.Text = "Включить контроль баланса";
            this.checkBox_cfg_BalanceEnable.UseVisualStyleBackColor = true;
            this.checkBox_cfg_BalanceEnable.CheckedChanged += new System.EventHandler(this.checkBox_cfg_BalanceEnable_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(255, 98);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "Шаблон";
            // 
            // textBox_cfg_BalanceUssd
            // 
            this.textBox_cfg_BalanceUssd.Location = new System.Drawing.Point(407, 69);
            this.textBox_cfg_BalanceUssd.MaxLength = 18;
            this.textBox_cfg_BalanceUssd.Name = "textBox_cfg_BalanceUssd";
            this.textBox_cfg_BalanceUssd.Size = new System.Drawing.Size(55, 20);
            this.textBox_cfg_BalanceUssd.TabIndex = 6;
            this.textBox_cfg_BalanceUssd.Text = "*100#";
            this.textBox_cfg_BalanceUssd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDown_cfg_BalanceUpdatePeriod
            // 
            this.numericUpDown_cfg_BalanceUpdatePeriod.Location = new System.Drawing.Point(409, 43);
            this.numericUpDown_cfg_BalanceUpdatePeriod.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_cfg_BalanceUpdatePeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cfg_BalanceUpdatePeriod.Name = "numericUpDown_cfg_BalanceUpdatePeriod";
            this.numericUpDown_cfg_BalanceUpdatePeriod.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_BalanceUpdatePeriod.TabIndex = 5;
            this.numericUpDown_cfg_BalanceUpdatePeriod.Value = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(255, 122);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(64, 13);
            this.label36.TabIndex = 2;
            this.label36.Text = "Порог, руб.";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 71);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(108, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Абонентский номер";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(254, 45);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(137, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "Период обновления, мин.";
            // 
            // textBox_cfg_BalanceTemplate
            // 
            this.textBox_cfg_BalanceTemplate.Location = new System.Drawing.Point(307, 95);
            this.textBox_cfg_BalanceTemplate.MaxLength = 41;
            this.textBox_cfg_BalanceTemplate.Name = "textBox_cfg_BalanceTemplate";
            this.textBox_cfg_BalanceTemplate.Size = new System.Drawing.Size(155, 20);
            this.textBox_cfg_BalanceTemplate.TabIndex = 7;
            this.textBox_cfg_BalanceTemplate.Text = "Баланс:%f";
            this.textBox_cfg_BalanceTemplate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "Новый пароль";
            // 
            // textBox_cfg_UserNumber
            // 
            this.textBox_cfg_UserNumber.Location = new System.Drawing.Point(120, 69);
            this.textBox_cfg_UserNumber.MaxLength = 15;
            this.textBox_cfg_UserNumber.Name = "textBox_cfg_UserNumber";
            this.textBox_cfg_UserNumber.Size = new System.Drawing.Size(100, 20);
            this.textBox_cfg_UserNumber.TabIndex = 2;
            this.textBox_cfg_UserNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_cfg_UserNumber.TextChanged += new System.EventHandler(this.textBox_cfg_UserNumber_TextChanged);
            // 
            // textBox_cfg_NewUserPass
            // 
            this.textBox_cfg_NewUserPass.Location = new System.Drawing.Point(120, 42);
            this.textBox_cfg_NewUserPass.MaxLength = 8;
            this.textBox_cfg_NewUserPass.Name = "textBox_cfg_NewUserPass";
            this.textBox_cfg_NewUserPass.Size = new System.Drawing.Size(100, 20);
            this.textBox_cfg_NewUserPass.TabIndex = 1;
            this.textBox_cfg_NewUserPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(91, 13);
            this.label30.TabIndex = 1;
            this.label30.Text = "Текущий пароль";
            // 
            // textBox_cfg_UserPass
            // 
            this.textBox_cfg_UserPass.Location = new System.Drawing.Point(120, 16);
            this.textBox_cfg_UserPass.MaxLength = 8;
            this.textBox_cfg_UserPass.Name = "textBox_cfg_UserPass";
            this.textBox_cfg_UserPass.Size = new System.Drawing.Size(100, 20);
            this.textBox_cfg_UserPass.TabIndex = 0;
            this.textBox_cfg_UserPass.Text = "0000";
            this.textBox_cfg_UserPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_cfg_Bluetooth
            // 
            this.groupBox_cfg_Bluetooth.Controls.Add(this.label29);
            this.groupBox_cfg_Bluetooth.Controls.Add(this.textBox_cfg_BT_pin);
            this.groupBox_cfg_Bluetooth.Enabled = false;
            this.groupBox_cfg_Bluetooth.Location = new System.Drawing.Point(480, 200);
            this.groupBox_cfg_Bluetooth.Name = "groupBox_cfg_Bluetooth";
            this.groupBox_cfg_Bluetooth.Size = new System.Drawing.Size(269, 49);
            this.groupBox_cfg_Bluetooth.TabIndex = 11;
            this.groupBox_cfg_Bluetooth.TabStop = false;
            this.groupBox_cfg_Bluetooth.Text = "Bluetooth";
            this.groupBox_cfg_Bluetooth.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(46, 13);
            this.label29.TabIndex = 1;
            this.label29.Text = "PIN код";
            // 
            // textBox_cfg_BT_pin
            // 
            this.textBox_cfg_BT_pin.Location = new System.Drawing.Point(113, 19);
            this.textBox_cfg_BT_pin.MaxLength = 4;
            this.textBox_cfg_BT_pin.Name = "textBox_cfg_BT_pin";
            this.textBox_cfg_BT_pin.Size = new System.Drawing.Size(150, 20);
            this.textBox_cfg_BT_pin.TabIndex = 0;
            this.textBox_cfg_BT_pin.Text = "0000";
            this.textBox_cfg_BT_pin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_cfg_BT_pin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OnlyDigit_KeyPress);
            // 
            // groupBox_cfg_Dop
            // 
            this.groupBox_cfg_Dop.Controls.Add(this.checkBox_cfg_Narodmon);
            this.groupBox_cfg_Dop.Controls.Add(this.checkBox_cfg_Geo);
            this.groupBox_cfg_Dop.Controls.Add(this.checkBox_cfg_NTP);
            this.groupBox_cfg_Dop.Enabled = false;
            this.groupBox_cfg_Dop.Location = new System.Drawing.Point(263, 327);
            this.groupBox_cfg_Dop.Name = "groupBox_cfg_Dop";
            this.groupBox_cfg_Dop.Size = new System.Drawing.Size(486, 92);
            this.groupBox_cfg_Dop.TabIndex = 13;
            this.groupBox_cfg_Dop.TabStop = false;
            this.groupBox_cfg_Dop.Text = "Настройка дополнительных GPRS функций";
            // 
            // checkBox_cfg_Narodmon
            // 
            this.checkBox_cfg_Narodmon.AutoSize = true;
            this.checkBox_cfg_Narodmon.Location = new System.Drawing.Point(9, 65);
            this.checkBox_cfg_Narodmon.Name = "checkBox_cfg_Narodmon";
            this.checkBox_cfg_Narodmon.Size = new System.Drawing.Size(323, 17);
            this.checkBox_cfg_Narodmon.TabIndex = 2;
            this.checkBox_cfg_Narodmon.Text = "Передача показаний на сервер \"Народного мониторинга\"";
            this.checkBox_cfg_Narodmon.UseVisualStyleBackColor = true;
            this.checkBox_cfg_Narodmon.CheckedChanged += new System.EventHandler(this.checkBox_cfg_Narodmon_CheckedChanged);
            // 
            // checkBox_cfg_Geo
            // 
            this.checkBox_cfg_Geo.AutoSize = true;
            this.checkBox_cfg_Geo.Location = new System.Drawing.Point(9, 42);
            this.checkBox_cfg_Geo.Name = "checkBox_cfg_Geo";
            this.checkBox_cfg_Geo.Size = new System.Drawing.Size(235, 17);
            this.checkBox_cfg_Geo.TabIndex = 1;
            this.checkBox_cfg_Geo.Text = "Определение географических координат";
            this.checkBox_cfg_Geo.UseVisualStyleBackColor = true;
            this.checkBox_cfg_Geo.CheckedChanged += new System.EventHandler(this.checkBox_cfg_Geo_CheckedChanged);
            // 
            // checkBox_cfg_NTP
            // 
            this.checkBox_cfg_NTP.AutoSize = true;
            this.checkBox_cfg_NTP.Location = new System.Drawing.Point(9, 19);
            this.checkBox_cfg_NTP.Name = "checkBox_cfg_NTP";
            this.checkBox_cfg_NTP.Size = new System.Drawing.Size(238, 17);
            this.checkBox_cfg_NTP.TabIndex = 0;
            this.checkBox_cfg_NTP.Text = "Синхронизация времени с сервером NTP";
            this.checkBox_cfg_NTP.UseVisualStyleBackColor = true;
            this.checkBox_cfg_NTP.CheckedChanged += new System.EventHandler(this.checkBox_cfg_NTP_CheckedChanged);
            // 
            // groupBox_cfg_Narodmon
            // 
            this.groupBox_cfg_Narodmon.Controls.Add(this.label28);
            this.groupBox_cfg_Narodmon.Controls.Add(this.numericUpDown_cfg_Narodmon_Period);
            this.groupBox_cfg_Narodmon.Controls.Add(this.label27);
            this.groupBox_cfg_Narodmon.Controls.Add(this.textBox_cfg_Narodmon_Port);
            this.groupBox_cfg_Narodmon.Controls.Add(this.checkBox_cfg_NarodmonSwitch);
            this.groupBox_cfg_Narodmon.Controls.Add(this.label26);
            this.groupBox_cfg_Narodmon.Controls.Add(this.textBox_cfg_Narodmon_Url);
            this.groupBox_cfg_Narodmon.Enabled = false;
            this.groupBox_cfg_Narodmon.Location = new System.Drawing.Point(755, 216);
            this.groupBox_cfg_Narodmon.Name = "groupBox_cfg_Narodmon";
            this.groupBox_cfg_Narodmon.Size = new System.Drawing.Size(221, 203);
            this.groupBox_cfg_Narodmon.TabIndex = 16;
            this.groupBox_cfg_Narodmon.TabStop = false;
            this.groupBox_cfg_Narodmon.Text = "Народный мониторинг";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 102);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(32, 13);
            this.label28.TabIndex = 1;
            this.label28.Text = "Порт";
            // 
            // numericUpDown_cfg_Narodmon_Period
            // 
            this.numericUpDown_cfg_Narodmon_Period.Location = new System.Drawing.Point(162, 42);
            this.numericUpDown_cfg_Narodmon_Period.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_cfg_Narodmon_Period.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_cfg_Narodmon_Period.Name = "numericUpDown_cfg_Narodmon_Period";
            this.numericUpDown_cfg_Narodmon_Period.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_Narodmon_Period.TabIndex = 1;
            this.numericUpDown_cfg_Narodmon_Period.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 73);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(83, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Адрес сервера";
            // 
            // textBox_cfg_Narodmon_Port
            // 
            this.textBox_cfg_Narodmon_Port.Location = new System.Drawing.Point(97, 98);
            this.textBox_cfg_Narodmon_Port.MaxLength = 5;
            this.textBox_cfg_Narodmon_Port.Name = "textBox_cfg_Narodmon_Port";
            this.textBox_cfg_Narodmon_Port.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_Narodmon_Port.TabIndex = 3;
            this.textBox_cfg_Narodmon_Port.Text = "8283";
            this.textBox_cfg_Narodmon_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_cfg_Narodmon_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OnlyDigit_KeyPress);
            // 
            // checkBox_cfg_NarodmonSwitch
            // 
            this.checkBox_cfg_NarodmonSwitch.AutoSize = true;
            this.checkBox_cfg_NarodmonSwitch.Location = new System.Drawing.Point(10, 21);
            this.checkBox_cfg_NarodmonSwitch.Name = "checkBox_cfg_NarodmonSwitch";
            this.checkBox_cfg_NarodmonSwitch.Size = new System.Drawing.Size(75, 17);
            this.checkBox_cfg_NarodmonSwitch.TabIndex = 0;
            this.checkBox_cfg_NarodmonSwitch.Text = "Включить";
            this.checkBox_cfg_NarodmonSwitch.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 44);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(137, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Период обновления, мин.";
            // 
            // textBox_cfg_Narodmon_Url
            // 
            this.textBox_cfg_Narodmon_Url.Location = new System.Drawing.Point(97, 70);
            this.textBox_cfg_Narodmon_Url.MaxLength = 50;
            this.textBox_cfg_Narodmon_Url.Name = "textBox_cfg_Narodmon_Url";
            this.textBox_cfg_Narodmon_Url.Size = new System.Drawing.Size(118, 20);
            this.textBox_cfg_Narodmon_Url.TabIndex = 2;
            this.textBox_cfg_Narodmon_Url.Text = "narodmon.ru";
            this.textBox_cfg_Narodmon_Url.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_cfg_Geo
            // 
            this.groupBox_cfg_Geo.Controls.Add(this.checkBox_cfg_GeoSwitch);
            this.groupBox_cfg_Geo.Controls.Add(this.numericUpDown_cfg_Geo_Period);
            this.groupBox_cfg_Geo.Controls.Add(this.label25);
            this.groupBox_cfg_Geo.Enabled = false;
            this.groupBox_cfg_Geo.Location = new System.Drawing.Point(755, 138);
            this.groupBox_cfg_Geo.Name = "groupBox_cfg_Geo";
            this.groupBox_cfg_Geo.Size = new System.Drawing.Size(221, 72);
            this.groupBox_cfg_Geo.TabIndex = 15;
            this.groupBox_cfg_Geo.TabStop = false;
            this.groupBox_cfg_Geo.Text = "Определение геокоординат";
            // 
            // checkBox_cfg_GeoSwitch
            // 
            this.checkBox_cfg_GeoSwitch.AutoSize = true;
            this.checkBox_cfg_GeoSwitch.Location = new System.Drawing.Point(6, 19);
            this.checkBox_cfg_GeoSwitch.Name = "checkBox_cfg_GeoSwitch";
            this.checkBox_cfg_GeoSwitch.Size = new System.Drawing.Size(75, 17);
            this.checkBox_cfg_GeoSwitch.TabIndex = 0;
            this.checkBox_cfg_GeoSwitch.Text = "Включить";
            this.checkBox_cfg_GeoSwitch.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_cfg_Geo_Period
            // 
            this.numericUpDown_cfg_Geo_Period.Location = new System.Drawing.Point(162, 42);
            this.numericUpDown_cfg_Geo_Period.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_cfg_Geo_Period.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_cfg_Geo_Period.Name = "numericUpDown_cfg_Geo_Period";
            this.numericUpDown_cfg_Geo_Period.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_Geo_Period.TabIndex = 1;
            this.numericUpDown_cfg_Geo_Period.Value = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 44);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(137, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Период обновления, мин.";
            // 
            // groupBox_cfg_NTP
            // 
            this.groupBox_cfg_NTP.Controls.Add(this.label24);
            this.groupBox_cfg_NTP.Controls.Add(this.label23);
            this.groupBox_cfg_NTP.Controls.Add(this.label22);
            this.groupBox_cfg_NTP.Controls.Add(this.numericUpDown_cfg_Ntp_Zone);
            this.groupBox_cfg_NTP.Controls.Add(this.numericUpDown_cfg_Ntp_Period);
            this.groupBox_cfg_NTP.Controls.Add(this.textBox_cfg_Ntp_Url);
            this.groupBox_cfg_NTP.Controls.Add(this.checkBox_cfg_NtpSwitch);
            this.groupBox_cfg_NTP.Enabled = false;
            this.groupBox_cfg_NTP.Location = new System.Drawing.Point(755, 6);
            this.groupBox_cfg_NTP.Name = "groupBox_cfg_NTP";
            this.groupBox_cfg_NTP.Size = new System.Drawing.Size(221, 128);
            this.groupBox_cfg_NTP.TabIndex = 14;
            this.groupBox_cfg_NTP.TabStop = false;
            this.groupBox_cfg_NTP.Text = "Синхронизация времени";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 98);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(91, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Временная зона";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 73);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Адрес сервера";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 44);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(137, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Период обновления, мин.";
            // 
            // numericUpDown_cfg_Ntp_Zone
            // 
            this.numericUpDown_cfg_Ntp_Zone.Location = new System.Drawing.Point(162, 96);
            this.numericUpDown_cfg_Ntp_Zone.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_cfg_Ntp_Zone.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDown_cfg_Ntp_Zone.Name = "numericUpDown_cfg_Ntp_Zone";
            this.numericUpDown_cfg_Ntp_Zone.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_Ntp_Zone.TabIndex = 3;
            this.numericUpDown_cfg_Ntp_Zone.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_cfg_Ntp_Period
            // 
            this.numericUpDown_cfg_Ntp_Period.Location = new System.Drawing.Point(162, 42);
            this.numericUpDown_cfg_Ntp_Period.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_cfg_Ntp_Period.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_cfg_Ntp_Period.Name = "numericUpDown_cfg_Ntp_Period";
            this.numericUpDown_cfg_Ntp_Period.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_cfg_Ntp_Period.TabIndex = 1;
            this.numericUpDown_cfg_Ntp_Period.Value = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            // 
            // textBox_cfg_Ntp_Url
            // 
            this.textBox_cfg_Ntp_Url.Location = new System.Drawing.Point(107, 70);
            this.textBox_cfg_Ntp_Url.MaxLength = 50;
            this.textBox_cfg_Ntp_Url.Name = "textBox_cfg_Ntp_Url";
            this.textBox_cfg_Ntp_Url.Size = new System.Drawing.Size(108, 20);
            this.textBox_cfg_Ntp_Url.TabIndex = 2;
            this.textBox_cfg_Ntp_Url.Text = "ntp1.vniiftri.ru";
            this.textBox_cfg_Ntp_Url.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBox_cfg_NtpSwitch
            // 
            this.checkBox_cfg_NtpSwitch.AutoSize = true;
            this.checkBox_cfg_NtpSwitch.Location = new System.Drawing.Point(6, 19);
            this.checkBox_cfg_NtpSwitch.Name = "checkBox_cfg_NtpSwitch";
            this.checkBox_cfg_NtpSwitch.Size = new System.Drawing.Size(75, 17);
            this.checkBox_cfg_NtpSwitch.TabIndex = 0;
            this.checkBox_cfg_NtpSwitch.Text = "Включить";
            this.checkBox_cfg_NtpSwitch.UseVisualStyleBackColor = true;
            // 
            // groupBox_cfg_Timeout
            // 
            this.groupBox_cfg_Timeout.Controls.Add(this.numericUpDown_cfg_TimeInit);
            this.groupBox_cfg_Timeout.Controls.Add(this.label39);
            this.groupBox_cfg_Timeout.Controls.Add(this.label21);
            this.groupBox_cfg_Timeout.Controls.Add(this.numericUpDown_cfg_Timeout);
            this.groupBox_cfg_Timeout.Location = new System.Drawing.Point(263, 255);
            this.groupBox_cfg_Timeout.Name = "groupBox_cfg_Timeout";
            this.groupBox_cfg_Timeout.Size = new System.Drawing.Size(486, 66);
            this.groupBox_cfg_Timeout.TabIndex = 12;
            this.groupBox_cfg_Timeout.TabStop = false;
            this.groupBox_cfg_Timeout.Text = "Период контроля режима";
            // 
            // numericUpDown_cfg_TimeInit
            // 
            this.numericUpDown_cfg_TimeInit.Location = new System.Drawing.Point(418, 43);
            this.numericUpDown_cfg_TimeInit.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_cfg_TimeInit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cfg_TimeInit.Name = "numericUpDown_cfg_TimeInit";
            this.numericUpDown_cfg_TimeInit.Size = new System.Drawing.Size(62, 20);
            this.numericUpDown_cfg_TimeInit.TabIndex = 18;
            this.numericUpDown_cfg_TimeInit.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 43);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(241, 13);
            this.label39.TabIndex = 17;
            this.label39.Text = "Период переинициализации (сброса) часов, ч.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(394, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "Период времени контроля режима/установки соединения с сервером, сек.";
            // 
            // numericUpDown_cfg_Timeout
            // 
            this.numericUpDown_cfg_Timeout.Location = new System.Drawing.Point(418, 17);
            this.numericUpDown_cfg_Timeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_cfg_Timeout.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_cfg_Timeout.Name = "numericUpDown_cfg_Timeout";
            this.numericUpDown_cfg_Timeout.Size = new System.Drawing.Size(62, 20);
            this.numericUpDown_cfg_Timeout.TabIndex = 0;
            this.numericUpDown_cfg_Timeout.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_cfg_Timeout.ValueChanged += new System.EventHandler(this.OnMeterParamIsChanged);
            // 
            // groupBox_cfg_TCP
            // 
            this.groupBox_cfg_TCP.Controls.Add(this.label20);
            this.groupBox_cfg_TCP.Controls.Add(this.label19);
            this.groupBox_cfg_TCP.Controls.Add(this.textBox_cfg_Port);
            this.groupBox_cfg_TCP.Controls.Add(this.textBox_cfg_IP);
            this.groupBox_cfg_TCP.Enabled = false;
            this.groupBox_cfg_TCP.Location = new System.Drawing.Point(480, 118);
            this.groupBox_cfg_TCP.Name = "groupBox_cfg_TCP";
            this.groupBox_cfg_TCP.Size = new System.Drawing.Size(269, 76);
            this.groupBox_cfg_TCP.TabIndex = 10;
            this.groupBox_cfg_TCP.TabStop = false;
            this.groupBox_cfg_TCP.Text = "Настройки адреса";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 51);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Порт";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "IP адрес/DNS имя";
            // 
            // textBox_cfg_Port
            // 
            this.textBox_cfg_Port.Location = new System.Drawing.Point(113, 48);
            this.textBox_cfg_Port.MaxLength = 5;
            this.textBox_cfg_Port.Name = "textBox_cfg_Port";
            this.textBox_cfg_Port.Size = new System.Drawing.Size(150, 20);
            this.textBox_cfg_Port.TabIndex = 1;
            this.textBox_cfg_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_cfg_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OnlyDigit_KeyPress);
            // 
            // textBox_cfg_IP
            // 
            this.textBox_cfg_IP.Location = new System.Drawing.Point(113, 22);
            this.textBox_cfg_IP.MaxLength = 50;
            this.textBox_cfg_IP.Name = "textBox_cfg_IP";
            this.textBox_cfg_IP.Size = new System.Drawing.Size(150, 20);
            this.textBox_cfg_IP.TabIndex = 0;
            this.textBox_cfg_IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_cfg_GPRS
            // 
            this.groupBox_cfg_GPRS.Controls.Add(this.label18);
            this.groupBox_cfg_GPRS.Controls.Add(this.label17);
            this.groupBox_cfg_GPRS.Controls.Add(this.label16);
            this.groupBox_cfg_GPRS.Controls.Add(this.textBox_cfg_ApnPass);
            this.groupBox_cfg_GPRS.Controls.Add(this.textBox_cfg_ApnUser);
            this.groupBox_cfg_GPRS.Controls.Add(this.textBox_cfg_ApnName);
            this.groupBox_cfg_GPRS.Enabled = false;
            this.groupBox_cfg_GPRS.Location = new System.Drawing.Point(480, 6);
            this.groupBox_cfg_GPRS.Name = "groupBox_cfg_GPRS";
            this.groupBox_cfg_GPRS.Size = new System.Drawing.Size(269, 106);
            this.groupBox_cfg_GPRS.TabIndex = 9;
            this.groupBox_cfg_GPRS.TabStop = false;
            this.groupBox_cfg_GPRS.Text = "Настройки GPRS";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 77);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Пароль";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 51);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Пользователь";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "Точка доступа";
            // 
            // textBox_cfg_ApnPass
            // 
            this.textBox_cfg_ApnPass.Location = new System.Drawing.Point(113, 74);
            this.textBox_cfg_ApnPass.MaxLength = 15;
            this.textBox_cfg_ApnPass.Name = "textBox_cfg_ApnPass";
            this.textBox_cfg_ApnPass.Size = new System.Drawing.Size(150, 20);
            this.textBox_cfg_ApnPass.TabIndex = 2;
            this.textBox_cfg_ApnPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_cfg_ApnUser
            // 
            this.textBox_cfg_ApnUser.Location = new System.Drawing.Point(113, 48);
            this.textBox_cfg_ApnUser.MaxLength = 15;
            this.textBox_cfg_ApnUser.Name = "textBox_cfg_ApnUser";
            this.textBox_cfg_ApnUser.Size = new System.Drawing.Size(150, 20);
            this.textBox_cfg_ApnUser.TabIndex = 1;
            this.textBox_cfg_ApnUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_cfg_ApnName
            // 
            this.textBox_cfg_ApnName.Location = new System.Drawing.Point(113, 22);
            this.textBox_cfg_ApnName.MaxLength = 40;
            this.textBox_cfg_ApnName.Name = "textBox_cfg_ApnName";
            this.textBox_cfg_ApnName.Size = new System.Drawing.Size(150, 20);
            this.textBox_cfg_ApnName.TabIndex = 0;
            this.textBox_cfg_ApnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_cfg_Mode
            // 
            this.groupBox_cfg_Mode.Controls.Add(this.checkButton_cfg_DinamicIP_CENC);
            this.groupBox_cfg_Mode.Controls.Add(this.checkBox_cfg_Bluetooth);
            this.groupBox_cfg_Mode.Controls.Add(this.radioButton_cfg_DinamicIP);
            this.groupBox_cfg_Mode.Controls.Add(this.radioButton_cfg_StaticIP);
            this.groupBox_cfg_Mode.Controls.Add(this.checkBox_cfg_GPRS);
            this.groupBox_cfg_Mode.Controls.Add(this.checkBox_cfg_CSD);
            this.groupBox_cfg_Mode.Location = new System.Drawing.Point(263, 78);
            this.groupBox_cfg_Mode.Name = "groupBox_cfg_Mode";
            this.groupBox_cfg_Mode.Size = new System.Drawing.Size(211, 116);
            this.groupBox_cfg_Mode.TabIndex = 7;
            this.groupBox_cfg_Mode.TabStop = false;
            this.groupBox_cfg_Mode.Text = "Каналы связи";
            // 
            // checkButton_cfg_DinamicIP_CENC
            // 
            this.checkButton_cfg_DinamicIP_CENC.AutoSize = true;
            this.checkButton_cfg_DinamicIP_CENC.Checked = true;
            this.checkButton_cfg_DinamicIP_CENC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkButton_cfg_DinamicIP_CENC.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.checkButton_cfg_DinamicIP_CENC.Location = new System.Drawing.Point(35, 92);
            this.checkButton_cfg_DinamicIP_CENC.Name = "checkButton_cfg_DinamicIP_CENC";
            this.checkButton_cfg_DinamicIP_CENC.Size = new System.Drawing.Size(99, 18);
            this.checkButton_cfg_DinamicIP_CENC.TabIndex = 5;
            this.checkButton_cfg_DinamicIP_CENC.Text = "Сервер CN_NC";
            this.checkButton_cfg_DinamicIP_CENC.UseVisualStyleBackColor = true;
            // 
            // checkBox_cfg_Bluetooth
            // 
            this.checkBox_cfg_Bluetooth.AutoSize = true;
            this.checkBox_cfg_Bluetooth.Location = new System.Drawing.Point(140, 11);
            this.checkBox_cfg_Bluetooth.Name = "checkBox_cfg_Bluetooth";
            this.checkBox_cfg_Bluetooth.Size = new System.Drawing.Size(71, 17);
            this.checkBox_cfg_Bluetooth.TabIndex = 4;
            this.checkBox_cfg_Bluetooth.Text = "Bluetooth";
            this.checkBox_cfg_Bluetooth.UseVisualStyleBackColor = true;
            this.checkBox_cfg_Bluetooth.Visible = false;
            this.checkBox_cfg_Bluetooth.CheckedChanged += new System.EventHandler(this.checkBox_cfg_Bluetooth_CheckedChanged);
            // 
            // radioButton_cfg_DinamicIP
            // 
            this.radioButton_cfg_DinamicIP.AutoSize = true;
            this.radioButton_cfg_DinamicIP.Enabled = false;
            this.radioButton_cfg_DinamicIP.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButton_cfg_DinamicIP.Location = new System.Drawing.Point(15, 73);
            this.radioButton_cfg_DinamicIP.Name = "radioButton_cfg_DinamicIP";
            this.radioButton_cfg_DinamicIP.Size = new System.Drawing.Size(193, 18);
            this.radioButton_cfg_DinamicIP.TabIndex = 3;
            this.radioButton_cfg_DinamicIP.TabStop = true;
            this.radioButton_cfg_DinamicIP.Text = "Режим клиента (Динамический IP)";
            this.radioButton_cfg_DinamicIP.UseVisualStyleBackColor = true;
            this.radioButton_cfg_DinamicIP.CheckedChanged += new System.EventHandler(this.radioButton_cfg_DinamicIP_CheckedChanged);
            // 
            // radioButton_cfg_StaticIP
            // 
            this.radioButton_cfg_StaticIP.AutoSize = true;
            this.radioButton_cfg_StaticIP.Enabled = false;
            this.radioButton_cfg_StaticIP.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButton_cfg_StaticIP.Location = new System.Drawing.Point(15, 55);
            this.radioButton_cfg_StaticIP.Name = "radioButton_cfg_StaticIP";
            this.radioButton_cfg_StaticIP.Size = new System.Drawing.Size(183, 18);
            this.radioButton_cfg_StaticIP.TabIndex = 2;
            this.radioButton_cfg_StaticIP.TabStop = true;
            this.radioButton_cfg_StaticIP.Text = "Режим сервера (Статический IP)";
            this.radioButton_cfg_StaticIP.UseVisualStyleBackColor = true;
            this.radioButton_cfg_StaticIP.CheckedChanged += new System.EventHandler(this.radioButton_cfg_StaticIP_CheckedChanged);
            // 
            // checkBox_cfg_GPRS
            // 
            this.checkBox_cfg_GPRS.AutoSize = true;
            this.checkBox_cfg_GPRS.Location = new System.Drawing.Point(9, 39);
            this.checkBox_cfg_GPRS.Name = "checkBox_cfg_GPRS";
            this.checkBox_cfg_GPRS.Size = new System.Drawing.Size(56, 17);
            this.checkBox_cfg_GPRS.TabIndex = 1;
            this.checkBox_cfg_GPRS.Text = "GPRS";
            this.checkBox_cfg_GPRS.UseVisualStyleBackColor = true;
            this.checkBox_cfg_GPRS.CheckedChanged += new System.EventHandler(this.checkBox_cfg_GPRS_CheckedChanged);
            // 
            // checkBox_cfg_CSD
            // 
            this.checkBox_cfg_CSD.AutoSize = true;
            this.checkBox_cfg_CSD.Location = new System.Drawing.Point(9, 19);
            this.checkBox_cfg_CSD.Name = "checkBox_cfg_CSD";
            this.checkBox_cfg_CSD.Size = new System.Drawing.Size(48, 17);
            this.checkBox_cfg_CSD.TabIndex = 0;
            this.checkBox_cfg_CSD.Text = "CSD";
            this.checkBox_cfg_CSD.UseVisualStyleBackColor = true;
            // 
            // groupBox_cfg_Access
            // 
            this.groupBox_cfg_Access.Controls.Add(this.label15);
            this.groupBox_cfg_Access.Controls.Add(this.label14);
            this.groupBox_cfg_Access.Controls.Add(this.textBox_cfg_NewAdminPass);
            this.groupBox_cfg_Access.Controls.Add(this.textBox_cfg_AdminPass);
            this.groupBox_cfg_Access.Location = new System.Drawing.Point(263, 6);
            this.groupBox_cfg_Access.Name = "groupBox_cfg_Access";
            this.groupBox_cfg_Access.Size = new System.Drawing.Size(211, 71);
            this.groupBox_cfg_Access.TabIndex = 6;
            this.groupBox_cfg_Access.TabStop = false;
            this.groupBox_cfg_Access.Text = "Параметры доступа";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 48);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Новый пароль";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "Текущий пароль";
            // 
            // textBox_cfg_NewAdminPass
            // 
            this.textBox_cfg_NewAdminPass.Location = new System.Drawing.Point(103, 45);
            this.textBox_cfg_NewAdminPass.MaxLength = 8;
            this.textBox_cfg_NewAdminPass.Name = "textBox_cfg_NewAdminPass";
            this.textBox_cfg_NewAdminPass.Size = new System.Drawing.Size(100, 20);
            this.textBox_cfg_NewAdminPass.TabIndex = 1;
            this.textBox_cfg_NewAdminPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_cfg_AdminPass
            // 
            this.textBox_cfg_AdminPass.Location = new System.Drawing.Point(103, 19);
            this.textBox_cfg_AdminPass.MaxLength = 8;
            this.textBox_cfg_AdminPass.Name = "textBox_cfg_AdminPass";
            this.textBox_cfg_AdminPass.Size = new System.Drawing.Size(100, 20);
            this.textBox_cfg_AdminPass.TabIndex = 0;
            this.textBox_cfg_AdminPass.Text = "12345678";
            this.textBox_cfg_AdminPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox_SendOptions
            // 
            this.groupBox_SendOptions.Controls.Add(this.button_ReadParams);
            this.groupBox_SendOptions.Controls.Add(this.checkBox_sendUserCfg);
            this.groupBox_SendOptions.Controls.Add(this.checkBox_sendMainCfg);
            this.groupBox_SendOptions.Controls.Add(this.button_SaveParams);
            this.groupBox_SendOptions.Controls.Add(this.button_SendParams);
            this.groupBox_SendOptions.Controls.Add(this.panel_ParamSendSms);
            this.groupBox_SendOptions.Location = new System.Drawing.Point(9, 61);
            this.groupBox_SendOptions.Name = "groupBox_SendOptions";
            this.groupBox_SendOptions.Size = new System.Drawing.Size(248, 373);
            this.groupBox_SendOptions.TabIndex = 4;
            this.groupBox_SendOptions.TabStop = false;
            this.groupBox_SendOptions.Text = "Параметры отправки SMS";
            // 
            // button_ReadParams
            // 
            this.button_ReadParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_ReadParams.Image = global::GARVIRIA.Properties.Resources.credit_card;
            this.button_ReadParams.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ReadParams.Location = new System.Drawing.Point(128, 316);
            this.button_ReadParams.Name = "button_ReadParams";
            this.button_ReadParams.Size = new System.Drawing.Size(110, 51);
            this.button_ReadParams.TabIndex = 5;
            this.button_ReadParams.Text = "Прочитать \r\nнастройки \r\nиз SIM";
            this.button_ReadParams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ReadParams.UseVisualStyleBackColor = true;
            this.button_ReadParams.Click += new System.EventHandler(this.button_ReadParams_Click);
            // 
            // checkBox_sendUserCfg
            // 
            this.checkBox_sendUserCfg.AutoSize = true;
            this.checkBox_sendUserCfg.Location = new System.Drawing.Point(7, 251);
            this.checkBox_sendUserCfg.Name = "checkBox_sendUserCfg";
            this.checkBox_sendUserCfg.Size = new System.Drawing.Size(155, 17);
            this.checkBox_sendUserCfg.TabIndex = 2;
            this.checkBox_sendUserCfg.Text = "Настройки пользователя";
            this.checkBox_sendUserCfg.UseVisualStyleBackColor = true;
            this.checkBox_sendUserCfg.CheckedChanged += new System.EventHandler(this.checkBox_sendUserCfg_CheckedChanged);
            // 
            // checkBox_sendMainCfg
            // 
            this.checkBox_sendMainCfg.AutoSize = true;
            this.checkBox_sendMainCfg.Location = new System.Drawing.Point(7, 230);
            this.checkBox_sendMainCfg.Name = "checkBox_sendMainCfg";
            this.checkBox_sendMainCfg.Size = new System.Drawing.Size(117, 17);
            this.checkBox_sendMainCfg.TabIndex = 1;
            this.checkBox_sendMainCfg.Text = "Общие настройки";
            this.checkBox_sendMainCfg.UseVisualStyleBackColor = true;
            this.checkBox_sendMainCfg.CheckedChanged += new System.EventHandler(this.checkBox_sendMainCfg_CheckedChanged);
            // 
            // button_SaveParams
            // 
            this.button_SaveParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_SaveParams.Image = global::GARVIRIA.Properties.Resources.credit_card;
            this.button_SaveParams.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_SaveParams.Location = new System.Drawing.Point(7, 316);
            this.button_SaveParams.Name = "button_SaveParams";
            this.button_SaveParams.Size = new System.Drawing.Size(110, 51);
            this.button_SaveParams.TabIndex = 4;
            this.button_SaveParams.Text = "Сохранить \r\nнастройки \r\nна SIM";
            this.button_SaveParams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SaveParams.UseVisualStyleBackColor = true;
            this.button_SaveParams.Click += new System.EventHandler(this.button_SaveParams_Click);
            // 
            // button_SendParams
            // 
            this.button_SendParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_SendParams.Image = global::GARVIRIA.Properties.Resources.wrench;
            this.button_SendParams.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_SendParams.Location = new System.Drawing.Point(7, 274);
            this.button_SendParams.Name = "button_SendParams";
            this.button_SendParams.Size = new System.Drawing.Size(232, 36);
            this.button_SendParams.TabIndex = 3;
            this.button_SendParams.Text = "Передать настройки";
            this.button_SendParams.UseVisualStyleBackColor = true;
            this.button_SendParams.Click += new System.EventHandler(this.button_AcceptSettings_Click);
            // 
            // panel_ParamSendSms
            // 
            this.panel_ParamSendSms.Controls.Add(this.button_ListImport);
            this.panel_ParamSendSms.Controls.Add(this.button_ListExport);
            this.panel_ParamSendSms.Controls.Add(this.label_RemainingTime);
            this.panel_ParamSendSms.Controls.Add(this.checkBox_DontStartTimer);
            this.panel_ParamSendSms.Controls.Add(this.button_Abort);
            this.panel_ParamSendSms.Controls.Add(this.button_StopTimer);
            this.panel_ParamSendSms.Controls.Add(this.label10);
            this.panel_ParamSendSms.Controls.Add(this.listBox_Phones);
            this.panel_ParamSendSms.Controls.Add(this.numericUpDown_WaitInterval);
            this.panel_ParamSendSms.Controls.Add(this.button_AddToList);
            this.panel_ParamSendSms.Controls.Add(this.button_ClearPhoneList);
            this.panel_ParamSendSms.Controls.Add(this.button_DeletePhone);
            this.panel_ParamSendSms.Controls.Add(this.label_Number);
            this.panel_ParamSendSms.Controls.Add(this.comboBox_Number);
            this.panel_ParamSendSms.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ParamSendSms.Location = new System.Drawing.Point(3, 16);
            this.panel_ParamSendSms.Name = "panel_ParamSendSms";
            this.panel_ParamSendSms.Size = new System.Drawing.Size(242, 209);
            this.panel_ParamSendSms.TabIndex = 0;
            // 
            // button_ListImport
            // 
            this.button_ListImport.BackgroundImage = global::GARVIRIA.Properties.Resources.folder_horizontal_open;
            this.button_ListImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ListImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_ListImport.Location = new System.Drawing.Point(33, 56);
            this.button_ListImport.Name = "button_ListImport";
            this.button_ListImport.Size = new System.Drawing.Size(23, 23);
            this.button_ListImport.TabIndex = 4;
            this.button_ListImport.UseVisualStyleBackColor = true;
            this.button_ListImport.Click += new System.EventHandler(this.button_ListImport_Click);
            // 
            // button_ListExport
            // 
            this.button_ListExport.BackgroundImage = global::GARVIRIA.Properties.Resources.disk_black;
            this.button_ListExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ListExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_ListExport.Location = new System.Drawing.Point(62, 56);
            this.button_ListExport.Name = "button_ListExport";
            this.button_ListExport.Size = new System.Drawing.Size(23, 23);
            this.button_ListExport.TabIndex = 5;
            this.button_ListExport.UseVisualStyleBackColor = true;
            this.button_ListExport.Click += new System.EventHandler(this.button_ListExport_Click);
            // 
            // label_RemainingTime
            // 
            this.label_RemainingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_RemainingTime.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_RemainingTime.Location = new System.Drawing.Point(4, 153);
            this.label_RemainingTime.Name = "label_RemainingTime";
            this.label_RemainingTime.Size = new System.Drawing.Size(232, 24);
            this.label_RemainingTime.TabIndex = 40;
            this.label_RemainingTime.Text = "Таймер не запущен";
            this.label_RemainingTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_RemainingTime.Visible = false;
            // 
            // checkBox_DontStartTimer
            // 
            this.checkBox_DontStartTimer.AutoSize = true;
            this.checkBox_DontStartTimer.Location = new System.Drawing.Point(8, 131);
            this.checkBox_DontStartTimer.Name = "checkBox_DontStartTimer";
            this.checkBox_DontStartTimer.Size = new System.Drawing.Size(204, 17);
            this.checkBox_DontStartTimer.TabIndex = 8;
            this.checkBox_DontStartTimer.Text = "Неограниченный период ожидания";
            this.checkBox_DontStartTimer.UseVisualStyleBackColor = true;
            this.checkBox_DontStartTimer.CheckedChanged += new System.EventHandler(this.checkBox_DontStartTimer_CheckedChanged);
            // 
            // button_Abort
            // 
            this.button_Abort.Location = new System.Drawing.Point(120, 180);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(79, 22);
            this.button_Abort.TabIndex = 10;
            this.button_Abort.Text = "Отмена";
            this.button_Abort.UseVisualStyleBackColor = true;
            this.button_Abort.Visible = false;
            this.button_Abort.Click += new System.EventHandler(this.button_Abort_Click);
            // 
            // button_StopTimer
            // 
            this.button_StopTimer.Location = new System.Drawing.Point(21, 180);
            this.button_StopTimer.Name = "button_StopTimer";
            this.button_StopTimer.Size = new System.Drawing.Size(93, 22);
            this.button_StopTimer.TabIndex = 9;
            this.button_StopTimer.Text = "Приостановить";
            this.button_StopTimer.UseVisualStyleBackColor = true;
            this.button_StopTimer.Visible = false;
            this.button_StopTimer.Click += new System.EventHandler(this.button_StopTimer_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 107);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(174, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Ожидание подтверждения (сек.):";
            // 
            // listBox_Phones
            // 
            this.listBox_Phones.FormattingEnabled = true;
            this.listBox_Phones.Location = new System.Drawing.Point(99, 30);
            this.listBox_Phones.Name = "listBox_Phones";
            this.listBox_Phones.Size = new System.Drawing.Size(136, 69);
            this.listBox_Phones.TabIndex = 6;
            this.listBox_Phones.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listBox_Phones_KeyUp);
            // 
            // numericUpDown_WaitInterval
            // 
            this.numericUpDown_WaitInterval.Location = new System.Drawing.Point(187, 105);
            this.numericUpDown_WaitInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_WaitInterval.Name = "numericUpDown_WaitInterval";
            this.numericUpDown_WaitInterval.Size = new System.Drawing.Size(48, 20);
            this.numericUpDown_WaitInterval.TabIndex = 7;
            this.numericUpDown_WaitInterval.ThousandsSeparator = true;
            this.numericUpDown_WaitInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // button_AddToList
            // 
            this.button_AddToList.BackgroundImage = global::GARVIRIA.Properties.Resources.add2;
            this.button_AddToList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_AddToList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_AddToList.Location = new System.Drawing.Point(213, 1);
            this.button_AddToList.Name = "button_AddToList";
            this.button_AddToList.Size = new System.Drawing.Size(23, 23);
            this.button_AddToList.TabIndex = 1;
            this.button_AddToList.UseVisualStyleBackColor = true;
            this.button_AddToList.Click += new System.EventHandler(this.button_AddToList_Click);
            // 
            // button_ClearPhoneList
            // 
            this.button_ClearPhoneList.BackgroundImage = global::GARVIRIA.Properties.Resources._021;
            this.button_ClearPhoneList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_ClearPhoneList.Location = new System.Drawing.Point(4, 56);
            this.button_ClearPhoneList.Name = "button_ClearPhoneList";
            this.button_ClearPhoneList.Size = new System.Drawing.Size(23, 23);
            this.button_ClearPhoneList.TabIndex = 3;
            this.button_ClearPhoneList.UseVisualStyleBackColor = true;
            this.button_ClearPhoneList.Click += new System.EventHandler(this.button_ClearPhoneList_Click);
            // 
            // button_DeletePhone
            // 
            this.button_DeletePhone.Location = new System.Drawing.Point(4, 30);
            this.button_DeletePhone.Name = "button_DeletePhone";
            this.button_DeletePhone.Size = new System.Drawing.Size(81, 23);
            this.button_DeletePhone.TabIndex = 2;
            this.button_DeletePhone.Text = "Удалить";
            this.button_DeletePhone.UseVisualStyleBackColor = true;
            this.button_DeletePhone.Click += new System.EventHandler(this.button_DeletePhone_Click);
            // 
            // label_Number
            // 
            this.label_Number.AutoSize = true;
            this.label_Number.Location = new System.Drawing.Point(3, 6);
            this.label_Number.Name = "label_Number";
            this.label_Number.Size = new System.Drawing.Size(94, 13);
            this.label_Number.TabIndex = 29;
            this.label_Number.Text = "Номер абонента:";
            // 
            // comboBox_Number
            // 
            this.comboBox_Number.FormattingEnabled = true;
            this.comboBox_Number.Location = new System.Drawing.Point(100, 3);
            this.comboBox_Number.MaxLength = 18;
            this.comboBox_Number.Name = "comboBox_Number";
            this.comboBox_Number.Size = new System.Drawing.Size(107, 21);
            this.comboBox_Number.TabIndex = 0;
            this.comboBox_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Number_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBox_Params);
            this.groupBox5.Controls.Add(this.button_SendCommand);
            this.groupBox5.Controls.Add(this.comboBox_Command);
            this.groupBox5.Controls.Add(this.textBox_Params);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Location = new System.Drawing.Point(8, 444);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(248, 130);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Отправка команды";
            // 
            // comboBox_Params
            // 
            this.comboBox_Params.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Params.FormattingEnabled = true;
            this.comboBox_Params.Items.AddRange(new object[] {
            "Auto",
            "GSM900",
            "GSM1800"});
            this.comboBox_Params.Location = new System.Drawing.Point(6, 83);
            this.comboBox_Params.Name = "comboBox_Params";
            this.comboBox_Params.Size = new System.Drawing.Size(121, 21);
            this.comboBox_Params.TabIndex = 1;
            this.comboBox_Params.Visible = false;
            // 
            // button_SendCommand
            // 
            this.button_SendCommand.Location = new System.Drawing.Point(133, 81);
            this.button_SendCommand.Name = "button_SendCommand";
            this.button_SendCommand.Size = new System.Drawing.Size(106, 23);
            this.button_SendCommand.TabIndex = 2;
            this.button_SendCommand.Text = "Передать";
            this.button_SendCommand.UseVisualStyleBackColor = true;
            this.button_SendCommand.Click += new System.EventHandler(this.button_CreateCommand_Click);
            // 
            // comboBox_Command
            // 
            this.comboBox_Command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Command.FormattingEnabled = true;
            this.comboBox_Command.Items.AddRange(new object[] {
            "Запросить статус",
            "Выключить питание GSM модема на время, сек.",
            "Перезагрузить GSM модем",
            "Выбрать рабочий диапазон частот",
            "Считать настройки",
            "CSD+GPRS статический IP"});
            this.comboBox_Command.Location = new System.Drawing.Point(6, 36);
            this.comboBox_Command.Name = "comboBox_Command";
            this.comboBox_Command.Size = new System.Drawing.Size(233, 21);
            this.comboBox_Command.TabIndex = 0;
            this.comboBox_Command.SelectedIndexChanged += new System.EventHandler(this.comboBox_Command_SelectedIndexChanged);
            // 
            // textBox_Params
            // 
            this.textBox_Params.Location = new System.Drawing.Point(6, 83);
            this.textBox_Params.Name = "textBox_Params";
            this.textBox_Params.Size = new System.Drawing.Size(80, 20);
            this.textBox_Params.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Команда:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Параметры:";
            // 
            // groupBox_cnf_3G_server
            // 
            this.groupBox_cnf_3G_server.Controls.Add(this.label7);
            this.groupBox_cnf_3G_server.Controls.Add(this.textBox_cfg_3G_server_port);
            this.groupBox_cnf_3G_server.Enabled = false;
            this.groupBox_cnf_3G_server.Location = new System.Drawing.Point(982, 160);
            this.groupBox_cnf_3G_server.Name = "groupBox_cnf_3G_server";
            this.groupBox_cnf_3G_server.Size = new System.Drawing.Size(221, 49);
            this.groupBox_cnf_3G_server.TabIndex = 19;
            this.groupBox_cnf_3G_server.TabStop = false;
            this.groupBox_cnf_3G_server.Text = "Режим сервера";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Порт сервера";
            // 
            // textBox_cfg_3G_server_port
            // 
            this.textBox_cfg_3G_server_port.Location = new System.Drawing.Point(116, 17);
            this.textBox_cfg_3G_server_port.MaxLength = 5;
            this.textBox_cfg_3G_server_port.Name = "textBox_cfg_3G_server_port";
            this.textBox_cfg_3G_server_port.Size = new System.Drawing.Size(99, 20);
            this.textBox_cfg_3G_server_port.TabIndex = 0;
            this.textBox_cfg_3G_server_port.Text = "5205";
            this.textBox_cfg_3G_server_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPage_Expert
            // 
            this.tabPage_Expert.Controls.Add(this.groupBox_PortSettings);
            this.tabPage_Expert.Controls.Add(this.groupBox4);
            this.tabPage_Expert.Controls.Add(this.groupBox6);
            this.tabPage_Expert.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Expert.Name = "tabPage_Expert";
            this.tabPage_Expert.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Expert.Size = new System.Drawing.Size(1324, 579);
            this.tabPage_Expert.TabIndex = 0;
            this.tabPage_Expert.Text = "Дополнительно";
            this.tabPage_Expert.UseVisualStyleBackColor = true;
            // 
            // groupBox_PortSettings
            // 
            this.groupBox_PortSettings.Controls.Add(this.label12);
            this.groupBox_PortSettings.Controls.Add(this.comboBox_MessageStorage);
            this.groupBox_PortSettings.Location = new System.Drawing.Point(6, 457);
            this.groupBox_PortSettings.Name = "groupBox_PortSettings";
            this.groupBox_PortSettings.Size = new System.Drawing.Size(513, 53);
            this.groupBox_PortSettings.TabIndex = 20;
            this.groupBox_PortSettings.TabStop = false;
            this.groupBox_PortSettings.Text = "Параметры модема";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(228, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Хранилище СМС сообщений по умолчанию:";
            // 
            // comboBox_MessageStorage
            // 
            this.comboBox_MessageStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MessageStorage.FormattingEnabled = true;
            this.comboBox_MessageStorage.Items.AddRange(new object[] {
            "Память SIM",
            "Память модема"});
            this.comboBox_MessageStorage.Location = new System.Drawing.Point(402, 19);
            this.comboBox_MessageStorage.Name = "comboBox_MessageStorage";
            this.comboBox_MessageStorage.Size = new System.Drawing.Size(105, 21);
            this.comboBox_MessageStorage.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_Storage);
            this.groupBox4.Controls.Add(this.button_GetMessages);
            this.groupBox4.Controls.Add(this.button_DeleteAll);
            this.groupBox4.Controls.Add(this.textBox_ReadSms);
            this.groupBox4.Location = new System.Drawing.Point(6, 157);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(513, 294);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Чтение SMS";
            // 
            // comboBox_Storage
            // 
            this.comboBox_Storage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Storage.Enabled = false;
            this.comboBox_Storage.FormattingEnabled = true;
            this.comboBox_Storage.Items.AddRange(new object[] {
            "Модем",
            "SIM"});
            this.comboBox_Storage.Location = new System.Drawing.Point(120, 259);
            this.comboBox_Storage.Name = "comboBox_Storage";
            this.comboBox_Storage.Size = new System.Drawing.Size(70, 21);
            this.comboBox_Storage.TabIndex = 3;
            // 
            // button_GetMessages
            // 
            this.button_GetMessages.Enabled = false;
            this.button_GetMessages.Location = new System.Drawing.Point(9, 258);
            this.button_GetMessages.Name = "button_GetMessages";
            this.button_GetMessages.Size = new System.Drawing.Size(105, 23);
            this.button_GetMessages.TabIndex = 2;
            this.button_GetMessages.Text = "Прочитать";
            this.button_GetMessages.UseVisualStyleBackColor = true;
            this.button_GetMessages.Click += new System.EventHandler(this.button_GetMessages_Click);
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Enabled = false;
            this.button_DeleteAll.Location = new System.Drawing.Point(196, 258);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(85, 23);
            this.button_DeleteAll.TabIndex = 4;
            this.button_DeleteAll.Text = "Очистить";
            this.button_DeleteAll.UseVisualStyleBackColor = true;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // textBox_ReadSms
            // 
            this.textBox_ReadSms.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ReadSms.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_ReadSms.Location = new System.Drawing.Point(3, 16);
            this.textBox_ReadSms.Multiline = true;
            this.textBox_ReadSms.Name = "textBox_ReadSms";
            this.textBox_ReadSms.ReadOnly = true;
            this.textBox_ReadSms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ReadSms.Size = new System.Drawing.Size(507, 234);
            this.textBox_ReadSms.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox_CreateCommand);
            this.groupBox6.Controls.Add(this.button_CreateSms);
            this.groupBox6.Controls.Add(this.label_SymbolsNum);
            this.groupBox6.Controls.Add(this.comboBox_SmsNum);
            this.groupBox6.Controls.Add(this.label_TextSms);
            this.groupBox6.Controls.Add(this.textBox_TextSms);
            this.groupBox6.Location = new System.Drawing.Point(6, 9);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(513, 142);
            this.groupBox6.TabIndex = 18;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Сформированное сообщение";
            // 
            // checkBox_CreateCommand
            // 
            this.checkBox_CreateCommand.AutoSize = true;
            this.checkBox_CreateCommand.Location = new System.Drawing.Point(339, 117);
            this.checkBox_CreateCommand.Name = "checkBox_CreateCommand";
            this.checkBox_CreateCommand.Size = new System.Drawing.Size(71, 17);
            this.checkBox_CreateCommand.TabIndex = 2;
            this.checkBox_CreateCommand.Text = "Команда";
            this.checkBox_CreateCommand.UseVisualStyleBackColor = true;
            // 
            // button_CreateSms
            // 
            this.button_CreateSms.Location = new System.Drawing.Point(416, 113);
            this.button_CreateSms.Name = "button_CreateSms";
            this.button_CreateSms.Size = new System.Drawing.Size(91, 23);
            this.button_CreateSms.TabIndex = 3;
            this.button_CreateSms.Text = "Сформировать";
            this.button_CreateSms.UseVisualStyleBackColor = true;
            this.button_CreateSms.Click += new System.EventHandler(this.button_CreateSms_Click);
            // 
            // label_SymbolsNum
            // 
            this.label_SymbolsNum.AutoSize = true;
            this.label_SymbolsNum.Location = new System.Drawing.Point(6, 117);
            this.label_SymbolsNum.Name = "label_SymbolsNum";
            this.label_SymbolsNum.Size = new System.Drawing.Size(70, 13);
            this.label_SymbolsNum.TabIndex = 8;
            this.label_SymbolsNum.Text = "Символов: 0";
            // 
            // comboBox_SmsNum
            // 
            this.comboBox_SmsNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SmsNum.Enabled = false;
            this.comboBox_SmsNum.FormattingEnabled = true;
            this.comboBox_SmsNum.Location = new System.Drawing.Point(96, 16);
            this.comboBox_SmsNum.Name = "comboBox_SmsNum";
            this.comboBox_SmsNum.Size = new System.Drawing.Size(35, 21);
            this.comboBox_SmsNum.TabIndex = 0;
            this.comboBox_SmsNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_SmsNum_SelectedIndexChanged);
            // 
            // label_TextSms
            // 
            this.label_TextSms.AutoSize = true;
            this.label_TextSms.Location = new System.Drawing.Point(6, 19);
            this.label_TextSms.Name = "label_TextSms";
            this.label_TextSms.Size = new System.Drawing.Size(79, 13);
            this.label_TextSms.TabIndex = 5;
            this.label_TextSms.Text = "Cообщение №";
            // 
            // textBox_TextSms
            // 
            this.textBox_TextSms.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TextSms.Location = new System.Drawing.Point(9, 41);
            this.textBox_TextSms.MaxLength = 0;
            this.textBox_TextSms.Multiline = true;
            this.textBox_TextSms.Name = "textBox_TextSms";
            this.textBox_TextSms.ReadOnly = true;
            this.textBox_TextSms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_TextSms.Size = new System.Drawing.Size(498, 66);
            this.textBox_TextSms.TabIndex = 1;
            this.textBox_TextSms.TextChanged += new System.EventHandler(this.textBox_TextSms_TextChanged);
            // 
            // button_Disconnect
            // 
            this.button_Disconnect.Location = new System.Drawing.Point(1101, 11);
            this.button_Disconnect.Name = "button_Disconnect";
            this.button_Disconnect.Size = new System.Drawing.Size(84, 23);
            this.button_Disconnect.TabIndex = 5;
            this.button_Disconnect.Text = "Разъединить";
            this.button_Disconnect.UseVisualStyleBackColor = true;
            this.button_Disconnect.Click += new System.EventHandler(this.button_Disconnect_Click);
            // 
            // button_Connect
            // 
            this.button_Connect.Location = new System.Drawing.Point(1011, 10);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new System.Drawing.Size(84, 23);
            this.button_Connect.TabIndex = 4;
            this.button_Connect.Text = "Соединить";
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // textBox_Timeout
            // 
            this.textBox_Timeout.Location = new System.Drawing.Point(752, 10);
            this.textBox_Timeout.MaxLength = 4;
            this.textBox_Timeout.Name = "textBox_Timeout";
            this.textBox_Timeout.Size = new System.Drawing.Size(47, 20);
            this.textBox_Timeout.TabIndex = 3;
            this.textBox_Timeout.Text = "1000";
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudRate.FormattingEnabled = true;
            this.comboBox_BaudRate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBox_BaudRate.Location = new System.Drawing.Point(628, 10);
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.Size = new System.Drawing.Size(65, 21);
            this.comboBox_BaudRate.TabIndex = 2;
            // 
            // comboBox_ComPort
            // 
            this.comboBox_ComPort.FormattingEnabled = true;
            this.comboBox_ComPort.Location = new System.Drawing.Point(489, 10);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ComPort.TabIndex = 1;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_DirectAccess,
            this.toolStripSeparator2,
            this.toolStripButton_FindModems,
            this.toolStripButton_About,
            this.toolStripSeparator1,
            this.toolStripButton_ClearSettings,
            this.toolStripButton_LoadSettings,
            this.toolStripButton_SaveSettings});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip.Size = new System.Drawing.Size(1332, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripButton_DirectAccess
            // 
            this.toolStripButton_DirectAccess.CheckOnClick = true;
            this.toolStripButton_DirectAccess.Image = global::GARVIRIA.Properties.Resources.Service_Manager;
            this.toolStripButton_DirectAccess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DirectAccess.Name = "toolStripButton_DirectAccess";
            this.toolStripButton_DirectAccess.Size = new System.Drawing.Size(107, 22);
            this.toolStripButton_DirectAccess.Text = "Прямой канал";
            this.toolStripButton_DirectAccess.CheckedChanged += new System.EventHandler(this.toolStripButton_DirectAccess_CheckedChanged);
            this.toolStripButton_DirectAccess.Click += new System.EventHandler(this.toolStripButton_DirectAccess_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_FindModems
            // 
            this.toolStripButton_FindModems.Image = global::GARVIRIA.Properties.Resources._001;
            this.toolStripButton_FindModems.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_FindModems.Name = "toolStripButton_FindModems";
            this.toolStripButton_FindModems.Size = new System.Drawing.Size(133, 22);
            this.toolStripButton_FindModems.Text = "Определить модем";
            this.toolStripButton_FindModems.Click += new System.EventHandler(this.button_Detect_Click);
            // 
            // toolStripButton_About
            // 
            this.toolStripButton_About.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_About.Image = global::GARVIRIA.Properties.Resources.information_balloon;
            this.toolStripButton_About.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_About.Name = "toolStripButton_About";
            this.toolStripButton_About.Size = new System.Drawing.Size(102, 22);
            this.toolStripButton_About.Text = "О программе";
            this.toolStripButton_About.Click += new System.EventHandler(this.button_About_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_ClearSettings
            // 
            this.toolStripButton_ClearSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ClearSettings.Image = global::GARVIRIA.Properties.Resources._021;
            this.toolStripButton_ClearSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ClearSettings.Name = "toolStripButton_ClearSettings";
            this.toolStripButton_ClearSettings.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ClearSettings.Text = "Очистить настройки";
            this.toolStripButton_ClearSettings.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // toolStripButton_LoadSettings
            // 
            this.toolStripButton_LoadSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LoadSettings.Image = global::GARVIRIA.Properties.Resources.folder_horizontal_open;
            this.toolStripButton_LoadSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LoadSettings.Name = "toolStripButton_LoadSettings";
            this.toolStripButton_LoadSettings.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_LoadSettings.Text = "Загрузить настройки";
            this.toolStripButton_LoadSettings.Click += new System.EventHandler(this.button_LoadMeterSettings_Click);
            // 
            // toolStripButton_SaveSettings
            // 
            this.toolStripButton_SaveSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SaveSettings.Image = global::GARVIRIA.Properties.Resources.disk_black;
            this.toolStripButton_SaveSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SaveSettings.Name = "toolStripButton_SaveSettings";
            this.toolStripButton_SaveSettings.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_SaveSettings.Text = "Сохранить настройки";
            this.toolStripButton_SaveSettings.Click += new System.EventHandler(this.button_SaveMeterSettings_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel_Direct);
            this.groupBox2.Controls.Add(this.panel_Modem);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1332, 61);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Настройки соединения";
            // 
            // panel_Direct
            // 
            this.panel_Direct.Controls.Add(this.comboBox_MeterCom);
            this.panel_Direct.Controls.Add(this.label46);
            this.panel_Direct.Controls.Add(this.label5);
            this.panel_Direct.Controls.Add(this.label4);
            this.panel_Direct.Controls.Add(this.button_MekSettings);
            this.panel_Direct.Controls.Add(this.button_DirectSettings);
            this.panel_Direct.Controls.Add(this.textBox_MeterPassword);
            this.panel_Direct.Controls.Add(this.numericUpDown_DirectTime);
            this.panel_Direct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Direct.Enabled = false;
            this.panel_Direct.Location = new System.Drawing.Point(3, 57);
            this.panel_Direct.Name = "panel_Direct";
            this.panel_Direct.Size = new System.Drawing.Size(1326, 42);
            this.panel_Direct.TabIndex = 34;
            // 
            // comboBox_MeterCom
            // 
            this.comboBox_MeterCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MeterCom.FormattingEnabled = true;
            this.comboBox_MeterCom.Items.AddRange(new object[] {
            "Авто",
            "Com1",
            "Com2",
            "Com3"});
            this.comboBox_MeterCom.Location = new System.Drawing.Point(737, 10);
            this.comboBox_MeterCom.Name = "comboBox_MeterCom";
            this.comboBox_MeterCom.Size = new System.Drawing.Size(85, 21);
            this.comboBox_MeterCom.TabIndex = 37;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(648, 15);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(83, 13);
            this.label46.TabIndex = 36;
            this.label46.Text = "Порт счетчика:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Таймаут:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Пароль доступа";
            // 
            // button_MekSettings
            // 
            this.button_MekSettings.Location = new System.Drawing.Point(354, 10);
            this.button_MekSettings.Name = "button_MekSettings";
            this.button_MekSettings.Size = new System.Drawing.Size(130, 23);
            this.button_MekSettings.TabIndex = 33;
            this.button_MekSettings.Text = "Настройки протокола";
            this.button_MekSettings.UseVisualStyleBackColor = true;
            this.button_MekSettings.Click += new System.EventHandler(this.button_MekSettings_Click);
            // 
            // button_DirectSettings
            // 
            this.button_DirectSettings.Enabled = false;
            this.button_DirectSettings.Location = new System.Drawing.Point(501, 10);
            this.button_DirectSettings.Name = "button_DirectSettings";
            this.button_DirectSettings.Size = new System.Drawing.Size(130, 23);
            this.button_DirectSettings.TabIndex = 32;
            this.button_DirectSettings.Text = "Настройки порта";
            this.button_DirectSettings.UseVisualStyleBackColor = true;
            this.button_DirectSettings.Click += new System.EventHandler(this.button_DirectSettings_Click);
            // 
            // textBox_MeterPassword
            // 
            this.textBox_MeterPassword.Location = new System.Drawing.Point(101, 12);
            this.textBox_MeterPassword.Name = "textBox_MeterPassword";
            this.textBox_MeterPassword.Size = new System.Drawing.Size(100, 20);
            this.textBox_MeterPassword.TabIndex = 30;
            this.textBox_MeterPassword.Text = "777777";
            // 
            // numericUpDown_DirectTime
            // 
            this.numericUpDown_DirectTime.Location = new System.Drawing.Point(280, 13);
            this.numericUpDown_DirectTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DirectTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_DirectTime.Name = "numericUpDown_DirectTime";
            this.numericUpDown_DirectTime.Size = new System.Drawing.Size(49, 20);
            this.numericUpDown_DirectTime.TabIndex = 31;
            this.numericUpDown_DirectTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // panel_Modem
            // 
            this.panel_Modem.Controls.Add(this.label_ChooseModem);
            this.panel_Modem.Controls.Add(this.comboBox_BaudRate);
            this.panel_Modem.Controls.Add(this.label3);
            this.panel_Modem.Controls.Add(this.textBox_Timeout);
            this.panel_Modem.Controls.Add(this.label2);
            this.panel_Modem.Controls.Add(this.button_Connect);
            this.panel_Modem.Controls.Add(this.label1);
            this.panel_Modem.Controls.Add(this.comboBox_ComPort);
            this.panel_Modem.Controls.Add(this.button_Disconnect);
            this.panel_Modem.Controls.Add(this.comboBox_Modems);
            this.panel_Modem.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Modem.Location = new System.Drawing.Point(3, 16);
            this.panel_Modem.Name = "panel_Modem";
            this.panel_Modem.Size = new System.Drawing.Size(1326, 41);
            this.panel_Modem.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(699, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Таймаут:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(445, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Порт:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(564, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Скорость:";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripStatusLabel_SysAddress,
            this.toolStripStatusLabel_SmsQuantity});
            this.statusStrip.Location = new System.Drawing.Point(0, 691);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1332, 24);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 9;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AutoSize = false;
            this.toolStripStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(500, 19);
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel_SysAddress
            // 
            this.toolStripStatusLabel_SysAddress.AutoSize = false;
            this.toolStripStatusLabel_SysAddress.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel_SysAddress.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel_SysAddress.Name = "toolStripStatusLabel_SysAddress";
            this.toolStripStatusLabel_SysAddress.Size = new System.Drawing.Size(100, 19);
            this.toolStripStatusLabel_SysAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel_SmsQuantity
            // 
            this.toolStripStatusLabel_SmsQuantity.AutoSize = false;
            this.toolStripStatusLabel_SmsQuantity.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusLabel_SmsQuantity.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel_SmsQuantity.Name = "toolStripStatusLabel_SmsQuantity";
            this.toolStripStatusLabel_SmsQuantity.Size = new System.Drawing.Size(50, 19);
            // 
            // checkBox_ch_cenc_iot
            // 
            this.checkBox_ch_cenc_iot.AutoSize = true;
            this.checkBox_ch_cenc_iot.Location = new System.Drawing.Point(6, 20);
            this.checkBox_ch_cenc_iot.Name = "checkBox_ch_cenc_iot";
            this.checkBox_ch_cenc_iot.Size = new System.Drawing.Size(184, 17);
            this.checkBox_ch_cenc_iot.TabIndex = 3;
            this.checkBox_ch_cenc_iot.Text = "Режим клиента CENC/сервера";
            this.checkBox_ch_cenc_iot.UseVisualStyleBackColor = true;
            this.checkBox_ch_cenc_iot.CheckedChanged += new System.EventHandler(this.checkBox_ch_cenc_iot_CheckedChanged);
            // 
            // GARVIRIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1332, 715);
            this.Controls.Add(this.tabControl_Data);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GARVIRIA";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CE GSM Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GARVIRIA_FormClosing);
            this.Load += new System.EventHandler(this.GARVIRIA_Load);
            this.tabControl_Data.ResumeLayout(false);
            this.tabPage_Params.ResumeLayout(false);
            this.groupBox_cnf_IOT.ResumeLayout(false);
            this.groupBox_cnf_IOT.PerformLayout();
            this.groupBox_cnf_iot_mqtt.ResumeLayout(false);
            this.groupBox_cnf_iot_mqtt.PerformLayout();
            this.groupBox_cnf_3G_btl.ResumeLayout(false);
            this.groupBox_cnf_3G_btl.PerformLayout();
            this.groupBox_cnf_3G.ResumeLayout(false);
            this.groupBox_cnf_3G.PerformLayout();
            this.groupBox_cfg_Band.ResumeLayout(false);
            this.groupBox_cfg_GsmType.ResumeLayout(false);
            this.groupBox_cfg_User.ResumeLayout(false);
            this.groupBox_cfg_User.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_AutoInfoUpdatePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_BalanceTreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_BalanceUpdatePeriod)).EndInit();
            this.groupBox_cfg_Bluetooth.ResumeLayout(false);
            this.groupBox_cfg_Bluetooth.PerformLayout();
            this.groupBox_cfg_Dop.ResumeLayout(false);
            this.groupBox_cfg_Dop.PerformLayout();
            this.groupBox_cfg_Narodmon.ResumeLayout(false);
            this.groupBox_cfg_Narodmon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Narodmon_Period)).EndInit();
            this.groupBox_cfg_Geo.ResumeLayout(false);
            this.groupBox_cfg_Geo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Geo_Period)).EndInit();
            this.groupBox_cfg_NTP.ResumeLayout(false);
            this.groupBox_cfg_NTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Ntp_Zone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Ntp_Period)).EndInit();
            this.groupBox_cfg_Timeout.ResumeLayout(false);
            this.groupBox_cfg_Timeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_TimeInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cfg_Timeout)).EndInit();
            this.groupBox_cfg_TCP.ResumeLayout(false);
            this.groupBox_cfg_TCP.PerformLayout();
            this.groupBox_cfg_GPRS.ResumeLayout(false);
            this.groupBox_cfg_GPRS.PerformLayout();
            this.groupBox_cfg_Mode.ResumeLayout(false);
            this.groupBox_cfg_Mode.PerformLayout();
            this.groupBox_cfg_Access.ResumeLayout(false);
            this.groupBox_cfg_Access.PerformLayout();
            this.groupBox_SendOptions.ResumeLayout(false);
            this.groupBox_SendOptions.PerformLayout();
            this.panel_ParamSendSms.ResumeLayout(false);
            this.panel_ParamSendSms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WaitInterval)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox_cnf_3G_server.ResumeLayout(false);
            this.groupBox_cnf_3G_server.PerformLayout();
            this.tabPage_Expert.ResumeLayout(false);
            this.groupBox_PortSettings.ResumeLayout(false);
            this.groupBox_PortSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel_Direct.ResumeLayout(false);
            this.panel_Direct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DirectTime)).EndInit();
            this.panel_Modem.ResumeLayout(false);
            this.panel_Modem.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_ChooseModem;
        private System.Windows.Forms.ComboBox comboBox_Modems;
        private System.Windows.Forms.TabControl tabControl_Data;
        private System.Windows.Forms.TabPage tabPage_Params;
        private System.Windows.Forms.GroupBox groupBox_cnf_IOT;
        private System.Windows.Forms.RadioButton radioButton_cenc_server;
        private System.Windows.Forms.RadioButton radioButton_cenc_client;
        private System.Windows.Forms.CheckBox checkBox_ch_btl_iot;
        private System.Windows.Forms.CheckBox checkBox_ch_mqtt_iot;
        private System.Windows.Forms.GroupBox groupBox_cnf_iot_mqtt;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBox_cfg_iot_mqtt_topic;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox_cfg_iot_mqtt_password;
        private System.Windows.Forms.TextBox textBox_cfg_iot_mqtt_name;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox_cfg_iot_mqtt_port;
        private System.Windows.Forms.TextBox textBox_cfg_iot_mqtt_ip;
        private System.Windows.Forms.GroupBox groupBox_cnf_3G_btl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_cfg_3G_btl_port;
        private System.Windows.Forms.TextBox textBox_cfg_3G_btl_ip;
        private System.Windows.Forms.GroupBox groupBox_cnf_3G;
        private System.Windows.Forms.CheckBox checkBox_ch_btl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_3g_network;
        private System.Windows.Forms.CheckBox checkBox_ch_cenc;
        private System.Windows.Forms.CheckBox checkBox_ch_server;
        private System.Windows.Forms.CheckBox checkBox_ch_csd;
        private System.Windows.Forms.GroupBox groupBox_cfg_Band;
        private System.Windows.Forms.ComboBox comboBox_cfg_Band;
        private System.Windows.Forms.GroupBox groupBox_cfg_GsmType;
        private System.Windows.Forms.ComboBox comboBox_GsmType;
        private System.Windows.Forms.GroupBox groupBox_cfg_User;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfo_ET4;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfo_ET3;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfo_ET2;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfo_ET1;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfo_ETotal;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfo_Balance;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_AutoInfoUpdatePoint;
        private System.Windows.Forms.ComboBox comboBox_cfg_AutoInfoPeriod;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.CheckBox checkBox_cfg_CheckUserPass;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_BalanceTreshold;
        private System.Windows.Forms.CheckBox checkBox_cfg_AutoInfoEnable;
        private System.Windows.Forms.CheckBox checkBox_cfg_BalanceEnable;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox_cfg_BalanceUssd;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_BalanceUpdatePeriod;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox_cfg_BalanceTemplate;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_cfg_UserNumber;
        private System.Windows.Forms.TextBox textBox_cfg_NewUserPass;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox_cfg_UserPass;
        private System.Windows.Forms.GroupBox groupBox_cfg_Bluetooth;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_cfg_BT_pin;
        private System.Windows.Forms.GroupBox groupBox_cfg_Dop;
        private System.Windows.Forms.CheckBox checkBox_cfg_Narodmon;
        private System.Windows.Forms.CheckBox checkBox_cfg_Geo;
        private System.Windows.Forms.CheckBox checkBox_cfg_NTP;
        private System.Windows.Forms.GroupBox groupBox_cfg_Narodmon;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_Narodmon_Period;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_cfg_Narodmon_Port;
        private System.Windows.Forms.CheckBox checkBox_cfg_NarodmonSwitch;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox_cfg_Narodmon_Url;
        private System.Windows.Forms.GroupBox groupBox_cfg_Geo;
        private System.Windows.Forms.CheckBox checkBox_cfg_GeoSwitch;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_Geo_Period;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox_cfg_NTP;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_Ntp_Zone;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_Ntp_Period;
        private System.Windows.Forms.TextBox textBox_cfg_Ntp_Url;
        private System.Windows.Forms.CheckBox checkBox_cfg_NtpSwitch;
        private System.Windows.Forms.GroupBox groupBox_cfg_Timeout;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_TimeInit;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDown_cfg_Timeout;
        private System.Windows.Forms.GroupBox groupBox_cfg_TCP;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_cfg_Port;
        private System.Windows.Forms.TextBox textBox_cfg_IP;
        private System.Windows.Forms.GroupBox groupBox_cfg_GPRS;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_cfg_ApnPass;
        private System.Windows.Forms.TextBox textBox_cfg_ApnUser;
        private System.Windows.Forms.TextBox textBox_cfg_ApnName;
        private System.Windows.Forms.GroupBox groupBox_cfg_Mode;
        private System.Windows.Forms.CheckBox checkButton_cfg_DinamicIP_CENC;
        private System.Windows.Forms.CheckBox checkBox_cfg_Bluetooth;
        private System.Windows.Forms.RadioButton radioButton_cfg_DinamicIP;
        private System.Windows.Forms.RadioButton radioButton_cfg_StaticIP;
        private System.Windows.Forms.CheckBox checkBox_cfg_GPRS;
        private System.Windows.Forms.CheckBox checkBox_cfg_CSD;
        private System.Windows.Forms.GroupBox groupBox_cfg_Access;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_cfg_NewAdminPass;
        private System.Windows.Forms.TextBox textBox_cfg_AdminPass;
        private System.Windows.Forms.GroupBox groupBox_SendOptions;
        private System.Windows.Forms.Button button_ReadParams;
        private System.Windows.Forms.CheckBox checkBox_sendUserCfg;
        private System.Windows.Forms.CheckBox checkBox_sendMainCfg;
        private System.Windows.Forms.Button button_SaveParams;
        private System.Windows.Forms.Button button_SendParams;
        private System.Windows.Forms.Panel panel_ParamSendSms;
        private System.Windows.Forms.Button button_ListImport;
        private System.Windows.Forms.Button button_ListExport;
        private System.Windows.Forms.Label label_RemainingTime;
        private System.Windows.Forms.CheckBox checkBox_DontStartTimer;
        private System.Windows.Forms.Button button_Abort;
        private System.Windows.Forms.Button button_StopTimer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox listBox_Phones;
        private System.Windows.Forms.NumericUpDown numericUpDown_WaitInterval;
        private System.Windows.Forms.Button button_AddToList;
        private System.Windows.Forms.Button button_ClearPhoneList;
        private System.Windows.Forms.Button button_DeletePhone;
        private System.Windows.Forms.Label label_Number;
        private System.Windows.Forms.ComboBox comboBox_Number;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox comboBox_Params;
        private System.Windows.Forms.Button button_SendCommand;
        private System.Windows.Forms.ComboBox comboBox_Command;
        private System.Windows.Forms.TextBox textBox_Params;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox_cnf_3G_server;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_cfg_3G_server_port;
        private System.Windows.Forms.TabPage tabPage_Expert;
        private System.Windows.Forms.GroupBox groupBox_PortSettings;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox_MessageStorage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBox_Storage;
        private System.Windows.Forms.Button button_GetMessages;
        private System.Windows.Forms.Button button_DeleteAll;
        private System.Windows.Forms.TextBox textBox_ReadSms;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBox_CreateCommand;
        private System.Windows.Forms.Button button_CreateSms;
        private System.Windows.Forms.Label label_SymbolsNum;
        private System.Windows.Forms.ComboBox comboBox_SmsNum;
        private System.Windows.Forms.Label label_TextSms;
        private System.Windows.Forms.TextBox textBox_TextSms;
        private System.Windows.Forms.Button button_Disconnect;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.TextBox textBox_Timeout;
        private System.Windows.Forms.ComboBox comboBox_BaudRate;
        private System.Windows.Forms.ComboBox comboBox_ComPort;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_DirectAccess;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_FindModems;
        private System.Windows.Forms.ToolStripButton toolStripButton_About;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_ClearSettings;
        private System.Windows.Forms.ToolStripButton toolStripButton_LoadSettings;
        private System.Windows.Forms.ToolStripButton toolStripButton_SaveSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel_Direct;
        private System.Windows.Forms.ComboBox comboBox_MeterCom;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_MekSettings;
        private System.Windows.Forms.Button button_DirectSettings;
        private System.Windows.Forms.TextBox textBox_MeterPassword;
        private System.Windows.Forms.NumericUpDown numericUpDown_DirectTime;
        private System.Windows.Forms.Panel panel_Modem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_SysAddress;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_SmsQuantity;
        private System.Windows.Forms.CheckBox checkBox_ch_cenc_iot;
    }
}
