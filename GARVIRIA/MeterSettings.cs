/*
 * Holds the settings a user edits for a metering module and turns them into an ordered list of
 * parameter entries for the SMS text builder. The properties validate some inputs as they are set
 * and throw with a user-facing message. CreateMeterSettingsList picks one of three layouts by
 * module type: an NB-IoT layout, a 3G layout, and a shared layout for the remaining types. Inside
 * each layout, the send flags, the config flags and bits of settings3G decide which entries are
 * emitted and in what order. Some properties depend on others already being set, and building the
 * list can rewrite autoInfoParams.
 */
using System;
using System.Collections.Generic;

namespace GARVIRIA
{
    /// <summary>
    /// Because the type is marked Serializable, the private fields below are the serialized state,
    /// not the properties. Renaming or retyping a field therefore changes what a formatter writes
    /// and reads back.
    /// </summary>
    [Serializable()]
    class MeterSettings
    {
        /// <summary>
        /// In the 3G layout and the shared layout, this flag gates the main block: timeout, APN,
        /// address and port, mode, and the new admin password. In the shared layout it also chooses
        /// the admin password over the user password. The NB-IoT layout ignores it.
        /// </summary>
        bool sendMainSettings = true;
        /// <summary>
        /// This value is sent as the access password in every layout. The only exception is the
        /// shared layout when the user block is sent without the main block; then userPass is used
        /// instead.
        /// </summary>
        String adminPass = "12345678";
        /// <summary>
        /// An empty value means no new-password entry is emitted. A non-empty value adds one entry
        /// after the other main settings.
        /// </summary>
        String newAdminPassword = String.Empty;
        /// <summary>
        /// This is compared with eModemMode values in the shared layout. It also fills the low four
        /// bits of the mode byte, with gsmBand in the high four bits.
        /// </summary>
        byte workMode = 5;
        String accessPointName = String.Empty;
        String accessPointLogin = String.Empty;
        String accessPointPassword = String.Empty;
        String ipAddr = String.Empty;
        /// <summary>
        /// An empty port is allowed. The list builders then leave out the main-port entry instead
        /// of sending an empty value.
        /// </summary>
        String tcpPort = String.Empty;
        /// <summary>
        /// This is kept as text and sent unchanged as the timeout entry. No setter checks it, so
        /// any string reaches the list.
        /// </summary>
        String period = "300";
        /// <summary>
        /// Selects the layout in CreateMeterSettingsList. A value that matches neither NB-IoT nor
        /// 3G falls into the shared layout. Within that layout, only types II and 3 also get the
        /// clock, NTP, geo, narodmon and user entries.
        /// </summary>
        byte moduleType = 0;
        /// <summary>
        /// Shifted into the high four bits of the mode byte. Bits above the fourth are lost when
        /// the result is cast to byte.
        /// </summary>
        byte gsmBand = 0;
        bool bluetoothEnable = false;
        String bluetoothPin = "0000";
        /// <summary>
        /// The config flags decide whether an entry is emitted at all. The matching enable flags
        /// are encoded inside that entry as 1 for on and 255 for off, so a service can be
        /// explicitly switched off only when its config flag is true.
        /// </summary>
        bool configNtp = false;
        bool configGeo = false;
        bool configNarodmon = false;
        bool ntpEnable = false;
        /// <summary>
        /// The unit is minutes, per the setter message, so the default of 1440 is one day.
        /// </summary>
        UInt16 ntpUpdatePeriod = 1440;
        /// <summary>
        /// Signed, so the text sent can be negative, for example "-5". The range is -128 to 127,
        /// and no setter narrows it.
        /// </summary>
        sbyte ntpTimeZone = 3;
        String ntpServer = "ntp1.vniiftri.ru";
        bool geoEnable = false;
        UInt16 geoUpdatePeriod = 1440;
        bool narodmonEnable = false;
        UInt16 narodmonUpdatePeriod = 30;
        String narodmonPort = "8283";
        String narodmonServer = "narodmon.ru";
        /// <summary>
        /// A bitmask whose bits mean different things per module type. NB-IoT reads bits 0 to 3
        /// (client, MQTT, BTL, and bit 3). 3G reads bits 5 to 7 (server, client, BTL). The whole
        /// byte is also sent as a decimal number as the last main entry of those two layouts.
        /// </summary>
        byte settings3G = 0;
        String tcpPortServer = String.Empty;
        String btlPort = "5228";
        String btlServer = "203.0.113.10";
        String mqttPassword = "mqttpass";
        String mqttTopic = "topic/";
        String mqttName = "admin";
        String mqttServer = "203.0.113.10";
        String mqttPort = "5228";
        /// <summary>
        /// In the shared layout, this gates the user block for types II and 3. It also selects the
        /// user password when the main block is off. The NB-IoT and 3G layouts ignore it.
        /// </summary>
        bool sendUserSettings = false;
        String userPass = "0000";
        String newUserPass = String.Empty;
        /// <summary>
        /// AutoInfoEnable refuses true while this is empty. It must therefore be set before
        /// auto-info is switched on, for example when a form copies fields in order.
        /// </summary>
        String userNumber = String.Empty;
        bool allowUserCmd = false;
        bool balanceEnable = false;
        UInt16 balanceUpdatePeriod = 1440;
        String balanceUssd = "*100#";
        String balanceTemplate = "%f";
        UInt16 balanceTreshold = 100;
        bool autoInfoEnable = false;
        byte autoInfoUpdatePeriodType = 1;
        byte autoInfoUpdatePoint = 20;
        /// <summary>
        /// Zero is treated as "all": building the list for 3G or for types II and 3 replaces 0 with
        /// 0xFFFF (65535) in this field. After that call, the property reads back 65535.
        /// </summary>
        UInt16 autoInfoParams = 0;
        /// <summary>
        /// Emitted only in the shared layout, for types II and 3, with the main block on. It is
        /// sent as a plain decimal number.
        /// </summary>
        byte timeReInitClock = 24;

        public byte ModuleType
        {
            get
            {
                return moduleType;
            }
            set
            {
                moduleType = value;
            }
        }

        public bool SendMainSettings
        {
            get
            {
                return sendMainSettings;
            }
            set
            {
                sendMainSettings = value;
            }
        }

        public bool SendUserSettings
        {
            get
            {
                return sendUserSettings;
            }
            set
            {
                sendUserSettings = value;
            }
        }

        public String AdminPassword
        {
            get
            {
                return adminPass;
            }
            set
            {
                // A null value throws NullReferenceException from the Length check, not this
                // message. Callers catching FormatException only catch the empty-string case.
                if (value.Length == 0)
                {
                    throw new System.FormatException("Введите пароль доступа.");
                }
                adminPass = value;
            }
        }

        public byte WorkMode
        {
            get
            {
                return workMode;
            }
            set
            {
                workMode = value;
            }
        }

        public byte GsmBand
        {
            get
            {
                return gsmBand;
            }
            set
            {
                gsmBand = value;
            }
        }

        public String AccessPointName
        {
            get
            {
                return accessPointName;
            }
            set
            {
                accessPointName = value;
            }
        }

        public String AccessPointLogin
        {
            get
            {
                return accessPointLogin;
            }
            set
            {
                accessPointLogin = value;
            }
        }

        public String AccessPointPassword
        {
            get
            {
                return accessPointPassword;
            }
            set
            {
                accessPointPassword = value;
            }
        }

        public String IPaddress
        {
            get
            {
                return ipAddr;
            }
            set
            {
                ipAddr = value;
            }
        }

        public byte Settings3G
        {
            get
            {
                return settings3G;
            }
            set
            {
                settings3G = value;
            }
        }

        public String TCPport
        {
            get
            {
                return tcpPort;
            }
            set
            {
                // An empty value is stored and means "no port" to the list builders.
                // Convert.ToUInt16 throws FormatException for non-numeric text and
                // OverflowException above 65535, before this check runs. Since a UInt16 cannot
                // exceed 65535, the check rejects only zero. The original text is stored, so "080"
                // passes and is sent as "080".
                if(value.Length > 0)
                {
                    var d = Convert.ToUInt16(value);
                    if (d == 0 || d > 65535)
                    {
                        throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                    }
                }
                tcpPort = value;
            }
        }

        public String TCPPortServer
        {
            get
            {
                return tcpPortServer;
            }
            set
            {
                // Same parsing rules as TCPport. An empty value makes the 3G layout skip the
                // server-port entry even when bit 5 of settings3G is set.
                if (value.Length > 0)
                {
                    var d = Convert.ToUInt16(value);
                    if(d == 0 || d > 65535)
                    {
                        throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                    }
                }
                tcpPortServer = value;
            }
        }

        public byte TimeReInitClock
        {
            get
            {
                return timeReInitClock;
            }
            set
            {
                timeReInitClock = value;
            }
        }

        public String Period
        {
            get
            {
                return period;
            }
            set
            {
                period = value;
            }
        }

        public String NewAdminPassword
        {
            get
            {
                return newAdminPassword;
            }
            set
            {
                newAdminPassword = value;
            }
        }

        public bool BluetoothEnable
        {
            get
            {
                return bluetoothEnable;
            }
            set
            {
                bluetoothEnable = value;
            }
        }

        public String BluetoothPin
        {
            get
            {
                return bluetoothPin;
            }
            set
            {
                // Exactly four characters are required, but any characters count; digits are not
                // checked. The Bluetooth fields are read only through these properties.
                if (value.Length != 4)
                {
                    throw new System.FormatException("Пин-код Bluetooth должен содержать 4 символа.");
                }
                bluetoothPin = value;
            }
        }

        public bool ConfigNtp
        {
            get
            {
                return configNtp;
            }
            set
            {
                configNtp = value;
            }
        }

        public bool ConfigGeo
        {
            get
            {
                return configGeo;
            }
            set
            {
                configGeo = value;
            }
        }

        public bool ConfigNarodmon
        {
            get
            {
                return configNarodmon;
            }
            set
            {
                configNarodmon = value;
            }
        }

        public bool NtpEnable
        {
            get
            {
                return ntpEnable;
            }
            set
            {
                ntpEnable = value;
            }
        }

        public UInt16 NtpUpdatePeriod
        {
            get
            {
                return ntpUpdatePeriod;
            }
            set
            {
                // A UInt16 cannot exceed 65535, so only zero is rejected here. It throws a plain
                // Exception rather than FormatException, unlike the text setters.
                if (value == 0 || value > 65535)
                {
                    throw new System.Exception("Период синхронизации времени должен быть больше 0 и не превышать 65535 минут");
                }
                ntpUpdatePeriod = value;
            }
        }

        public sbyte NtpTimeZone
        {
            get
            {
                return ntpTimeZone;
            }
            set
            {
                ntpTimeZone = value;
            }
        }

        public String NtpServerAddress
        {
            get
            {
                return ntpServer;
            }
            set
            {
                ntpServer = value;
            }
        }

        public bool GeoEnable
        {
            get
            {
                return geoEnable;
            }
            set
            {
                geoEnable = value;
            }
        }

        public UInt16 GeoUpdatePeriod
        {
            get
            {
                return geoUpdatePeriod;
            }
            set
            {
                // Only zero is rejected, for the same reason as the NTP period.
                if (value == 0 || value > 65535)
                {
                    throw new System.Exception("Период обновления координат должен быть больше 0 и не превышать 65535 минут");
                }
                geoUpdatePeriod = value;
            }
        }

        public bool NarodmonEnable
        {
            get
            {
                return narodmonEnable;
            }
            set
            {
                narodmonEnable = value;
            }
        }

        public UInt16 NarodmonUpdatePeriod
        {
            get
            {
                return narodmonUpdatePeriod;
            }
            set
            {
                // Only zero is rejected. The value is sent as the second line of the narodmon
                // entry.
                if (value == 0 || value > 65535)
                {
                    throw new System.Exception("Период обновления показаний должен быть больше 0 и не превышать 65535 минут");
                }
                narodmonUpdatePeriod = value;
            }
        }

        public String NarodmonPort
        {
            get
            {
                return narodmonPort;
            }
            set
            {
                // Unlike TCPport, an empty string is rejected here, so the narodmon entry always
                // carries a port. Non-numeric or oversized text throws from Convert.ToUInt16
                // instead of with this message.
                if (value.Length > 0)
                {
                    var d = Convert.ToUInt16(value);
                    if (d == 0 || d > 65535)
                    {
                        throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                    }
                }
                else
                {
                    throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                }
                narodmonPort = value;
            }
        }

        public String NarodmonServer
        {
            get
            {
                return narodmonServer;
            }
            set
            {
                // Only emptiness is checked; the text is not parsed as a host or address.
                if (value.Length == 0)
                {
                    throw new System.FormatException("Неверно указан адрес сервера \"Народного мониторинга\".");
                }
                narodmonServer = value;
            }
        }

        public String BtlPort
        {
            get
            {
                return btlPort;
            }
            set
            {
                // Empty is rejected, as for the narodmon port. The BTL entry is still guarded by a
                // length check, which matters only for a value that bypassed this setter, such as
                // the field default.
                if (value.Length > 0)
                {
                    var d = Convert.ToUInt16(value);
                    if (d == 0 || d > 65535)
                    {
                        throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                    }
                }
                else
                {
                    throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                }
                btlPort = value;
            }
        }

        public String BtlServer
        {
            get
            {
                return btlServer;
            }
            set
            {
                if (value.Length == 0)
                {
                    throw new System.FormatException("Неверно указан адрес сервера \"Загрузчик\".");
                }
                btlServer = value;
            }
        }

        public String MQTTPort
        {
            get
            {
                return mqttPort;
            }
            set
            {
                // Same rule as BtlPort: empty is rejected, and only zero passes Convert.ToUInt16
                // yet still fails the range check.
                if (value.Length > 0)
                {
                    var d = Convert.ToUInt16(value);
                    if (d == 0 || d > 65535)
                    {
                        throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                    }
                }
                else
                {
                    throw new System.Exception("TCP-порт: значение должно быть больше 0 и не превышать 65535");
                }
                mqttPort = value;
            }
        }

        public String MQTTServer
        {
            get
            {
                return mqttServer;
            }
            set
            {
                // Only emptiness is checked. The MQTT entry is built only when both server and
                // port are non-empty.
                if (value.Length == 0)
                {
                    throw new System.FormatException("Неверно указан адрес сервера \"MQTT\".");
                }
                mqttServer = value;
            }
        }

        public String MQTTName
        {
            get
            {
                return mqttName;
            }
            set
            {
                mqttName = value;
            }
        }

        public String MQTTPassword
        {
            get
            {
                return mqttPassword;
            }
            set
            {
                mqttPassword = value;
            }
        }

        public String MQTTTopic
        {
            get
            {
                return mqttTopic;
            }
            set
            {
                mqttTopic = value;
            }
        }

        public String UserPassword
        {
            get
            {
                return userPass;
            }
            set
            {
                // Sent as the access password in the shared layout only when the user block is
                // sent without the main block.
                if (value.Length == 0)
                {
                    throw new System.FormatException("Введите пароль пользователя.");
                }
                userPass = value;
            }
        }

        public String NewUserPassword
        {
            get
            {
                return newUserPass;
            }
            set
            {
                newUserPass = value;
            }
        }

        public String UserNumber
        {
            get
            {
                return userNumber;
            }
            set
            {
                userNumber = value;
            }
        }

        public bool AllowUserCmd
        {
            get
            {
                return allowUserCmd;
            }
            set
            {
                allowUserCmd = value;
            }
        }

        public bool BalanceEnable
        {
            get
            {
                return balanceEnable;
            }
            set
            {
                balanceEnable = value;
            }
        }

        public UInt16 BalanceUpdatePeriod
        {
            get
            {
                return balanceUpdatePeriod;
            }
            set
            {
                // Only zero is rejected. The value becomes the second line of the balance entry.
                if (value == 0 || value > 65535)
                {
                    throw new System.Exception("Период проверки баланса должен быть больше 0 и не превышать 65535 минут");
                }
                balanceUpdatePeriod = value;
            }
        }

        public String BalanceUssd
        {
            get
            {
                return balanceUssd;
            }
            set
            {
                balanceUssd = value;
            }
        }

        public String BalanceTemplate
        {
            get
            {
                return balanceTemplate;
            }
            set
            {
                balanceTemplate = value;
            }
        }

        public UInt16 BalanceTreshold
        {
            get
            {
                return balanceTreshold;
            }
            set
            {
                // Only zero is rejected. The value becomes the third line of the balance entry.
                if (value == 0 || value > 65535)
                {
                    throw new System.Exception("Размер порога должен быть больше 0 и не превышать 65535 рублей");
                }
                balanceTreshold = value;
            }
        }

        public bool AutoInfoEnable
        {
            get
            {
                return autoInfoEnable;
            }
            set
            {
                // Switching on requires userNumber to be non-empty already. Switching off is
                // always accepted, so the order of setting fields matters only when enabling.
                if (value == true && userNumber.Length == 0)
                {
                    throw new System.Exception("Для активации функции автоинформирования необходимо ввести номер абонента");
                }
                autoInfoEnable = value;
            }
        }

        public byte AutoInfoUpdatePeriodType
        {
            get
            {
                return autoInfoUpdatePeriodType;
            }
            set
            {
                autoInfoUpdatePeriodType = value;
            }
        }

        public byte AutoInfoUpdatePoint
        {
            get
            {
                return autoInfoUpdatePoint;
            }
            set
            {
                autoInfoUpdatePoint = value;
            }
        }

        public UInt16 AutoInfoParams
        {
            get
            {
                return autoInfoParams;
            }
            set
            {
                autoInfoParams = value;
            }
        }

        /// <summary>
        /// Builds the parameter list in the order the entries are added, and returns it without
        /// sending anything. Each entry pairs an eModuleParam with text. Multi-value entries join
        /// their parts with CR LF. Enable flags are written as 1 or 255. isCmd affects only the
        /// shared layout, where it forces the admin password entry. With isCmd false and both send
        /// flags false, the shared layout returns an empty list.
        /// </summary>
        public List<SMStextCreator.sModuleSettings> CreateMeterSettingsList(bool isCmd)
        {
            // Set when the shared layout's work mode is neither SMS nor CSD. It later gates the
            // NTP, geo and narodmon entries, so those services are sent only for modes that also
            // carry network settings.
            bool isWorkModeSet = false;
            List<SMStextCreator.sModuleSettings> modSettings = new List<SMStextCreator.sModuleSettings>();
            SMStextCreator.sModuleSettings setting = new SMStextCreator.sModuleSettings();

            // The NB-IoT layout ignores both send flags and isCmd. It always starts with the
            // password, timeout and the three APN entries, even when they are empty. The optional
            // entries then follow, and it ends with the settings3G byte.
            if (moduleType == (byte)SMStextCreator.eModuleType.GSM_TYPE_NBIOT)
            {
                setting.param = SMStextCreator.eModuleParam.PARAM_ACCESS_PSW;
                setting.s_value = adminPass;
                modSettings.Add(setting);

                setting.param = SMStextCreator.eModuleParam.PARAM_TIMEOUT;
                setting.s_value = period;
                modSettings.Add(setting);

                setting.param = SMStextCreator.eModuleParam.PARAM_APN_NAME;
                setting.s_value = accessPointName;
                modSettings.Add(setting);

                setting.param = SMStextCreator.eModuleParam.PARAM_APN_USER;
                setting.s_value = accessPointLogin;
                modSettings.Add(setting);

                setting.param = SMStextCreator.eModuleParam.PARAM_APN_PSW;
                setting.s_value = accessPointPassword;
                modSettings.Add(setting);

                // Bit 0 and bit 3 both emit the same server address and port pair: the form sets
                // bit 0 for the CENC client mode and bit 3 for the server mode, never both.
                if ((this.settings3G & (1 << 0)) != 0) //TCP Клиент
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_IP;
                    setting.s_value = ipAddr;
                    modSettings.Add(setting);

                    if (tcpPort.Length > 0)
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_PORT;
                        setting.s_value = tcpPort;
                        modSettings.Add(setting);
                    }
                }

                if ((this.settings3G & (1 << 3)) != 0) //Народный мониторинг
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_IP;
                    setting.s_value = ipAddr;
                    modSettings.Add(setting);

                    if (tcpPort.Length > 0)
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_PORT;
                        setting.s_value = tcpPort;
                        modSettings.Add(setting);
                    }
                }

                // Only server and port are required. Name, password and topic may be empty, which
                // leaves empty lines in the five-line value (port, server, name, password, topic).
                if (((this.settings3G & (1 << 1)) != 0) && mqttServer.Length > 0 && mqttPort.Length > 0) //MQTT
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_IOT_MQTT;
                    // The left operand is a string, so each char is appended as text rather than
                    // added as a number. For example, port "1883" and server "h" give
                    // "1883\r\nh\r\n…".
                    setting.s_value = mqttPort + '\r' + '\n' + mqttServer + '\r' + '\n' + mqttName + '\r' + '\n' + mqttPassword + '\r' + '\n' + mqttTopic;
                    modSettings.Add(setting);
                }

                // Two lines, port then server, in the same order as the MQTT entry.
                if ((this.settings3G & (1 << 2)) != 0 && btlServer.Length > 0 && btlPort.Length > 0) //BTL
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_BTL;
                    setting.s_value = this.btlPort + '\r' + '\n' + this.btlServer;
                    modSettings.Add(setting);
                }

                if (configNtp == true) //NTP
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_NTP;
                    byte enb;
                    if (ntpEnable == true)
                        enb = 1;
                    else
                        enb = 255;
                    // With NTP on, period 1440, zone 3 and server s, the value is
                    // "1\r\n1440\r\n3\r\ns". With NTP off, the first line is "255".
                    setting.s_value = enb.ToString() + '\r' + '\n' + ntpUpdatePeriod.ToString() + '\r' + '\n' + ntpTimeZone.ToString() + '\r' + '\n' + ntpServer;
                    modSettings.Add(setting);
                }

                // Placed after all other NB-IoT entries except the settings3G byte.
                if (newAdminPassword.Length > 0)
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_NEW_ADMIN_PSW;
                    setting.s_value = newAdminPassword;
                    modSettings.Add(setting);
                }

                // Sent as a decimal number; for example, bits 0 and 2 set give "5".
                setting.param = SMStextCreator.eModuleParam.PARAM_SETTING_3G;
                setting.s_value = this.settings3G.ToString();
                modSettings.Add(setting);

                return modSettings;
            }
            else if (moduleType == (byte)SMStextCreator.eModuleType.GSM_TYPE_3G)
            {
                // The 3G layout always sends the password and the user, balance and auto-info
                // entries. isCmd and sendUserSettings are not consulted, and only the network
                // block depends on sendMainSettings.
                setting.param = SMStextCreator.eModuleParam.PARAM_ACCESS_PSW;
                setting.s_value = adminPass;
                modSettings.Add(setting);
                setting.param = SMStextCreator.eModuleParam.PARAM_USER_NUMBER;
                // This local hides the allowUserCmd field. The 3G entry therefore always starts
                // with "255", whatever AllowUserCmd holds.
                byte allowUserCmd = 255;
                setting.s_value = allowUserCmd.ToString() + '\r' + '\n' + userNumber;
                modSettings.Add(setting);

                setting.param = SMStextCreator.eModuleParam.PARAM_BALANCE;
                byte balanceEnb;
                if (balanceEnable == true)
                    balanceEnb = 1;
                else
                    balanceEnb = 255;
                // Five lines: enable (1 or 255), period, threshold, USSD string, template. With
                // the defaults and balance off, this gives "255\r\n1440\r\n100\r\n*100#\r\n%f".
                setting.s_value = balanceEnb.ToString() + '\r' + '\n' + balanceUpdatePeriod.ToString() + '\r' + '\n' + balanceTreshold.ToString() + '\r' + '\n' + balanceUssd + '\r' + '\n' + balanceTemplate;
                modSettings.Add(setting);

                setting.param = SMStextCreator.eModuleParam.PARAM_AUTO_INFO;
                byte autoInfoEnb;
                if (autoInfoEnable == true)
                    autoInfoEnb = 1;
                else
                    autoInfoEnb = 255;
                // This writes back to the field, not to a copy. A second call sees 65535, not
                // zero.
                if (autoInfoParams == 0)
                    autoInfoParams = 0xFFFF;
                // Four lines: enable (1 or 255), period type, update point, parameter mask.
                setting.s_value = autoInfoEnb.ToString() + '\r' + '\n' + autoInfoUpdatePeriodType.ToString() + '\r' + '\n' + autoInfoUpdatePoint.ToString() + '\r' + '\n' + autoInfoParams.ToString();
                modSettings.Add(setting);

                // For 3G, the network block comes after the user entries. That differs from the
                // shared layout, where the main block precedes them.
                if (sendMainSettings)
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_TIMEOUT;
                    setting.s_value = period;
                    modSettings.Add(setting);

                    setting.param = SMStextCreator.eModuleParam.PARAM_APN_NAME;
                    setting.s_value = accessPointName;
                    modSettings.Add(setting);

                    setting.param = SMStextCreator.eModuleParam.PARAM_APN_USER;
                    setting.s_value = accessPointLogin;
                    modSettings.Add(setting);

                    setting.param = SMStextCreator.eModuleParam.PARAM_APN_PSW;
                    setting.s_value = accessPointPassword;
                    modSettings.Add(setting);

                    // Bit 6 selects the client address for 3G; the port follows only when tcpPort
                    // is non-empty.
                    if ((this.settings3G & (1 << 6)) != 0)  //TCP Клиент
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_IP;
                        setting.s_value = ipAddr;
                        modSettings.Add(setting);

                        if (tcpPort.Length > 0)
                        {
                            setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_PORT;
                            setting.s_value = tcpPort;
                            modSettings.Add(setting);
                        }
                    }

                    // Bit 5 sends the listening port. The entry is dropped when TCPPortServer was
                    // left empty.
                    if ((this.settings3G & (1 << 5)) != 0 && tcpPortServer.Length > 0)  //TCP Сервер
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_TCP_PORT_SERVER;
                        setting.s_value = tcpPortServer;
                        modSettings.Add(setting);
                    }

                    if (configNtp == true) //NTP
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_NTP;
                        byte enb;
                        if (ntpEnable == true)
                            enb = 1;
                        else
                            enb = 255;
                        setting.s_value = enb.ToString() + '\r' + '\n' + ntpUpdatePeriod.ToString() + '\r' + '\n' + ntpTimeZone.ToString() + '\r' + '\n' + ntpServer;
                        modSettings.Add(setting);
                    }
					
					// Bit 7 is the 3G position for the BTL entry; NB-IoT uses bit 2 for the same
					// entry.
					if ((this.settings3G & (1 << 7)) != 0 && btlServer.Length > 0 && btlPort.Length > 0) //BTL
					{
						setting.param = SMStextCreator.eModuleParam.PARAM_BTL;
						setting.s_value = this.btlPort + '\r' + '\n' + this.btlServer;
						modSettings.Add(setting);
					}

                    if (newAdminPassword.Length > 0)
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_NEW_ADMIN_PSW;
                        setting.s_value = newAdminPassword;
                        modSettings.Add(setting);
                    }

                    setting.param = SMStextCreator.eModuleParam.PARAM_SETTING_3G;
                    setting.s_value = this.settings3G.ToString();
                    modSettings.Add(setting);
                }

                return modSettings;
            }
            else
            {

                // The password entry comes first. isCmd always uses the admin password. Otherwise
                // the main block wins over the user block, and with neither flag set, no password
                // is sent.
                if (isCmd == true)
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_ACCESS_PSW;
                    setting.s_value = adminPass;
                    modSettings.Add(setting);
                }
                else
                {
                    if (sendMainSettings)
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_ACCESS_PSW;
                        setting.s_value = adminPass;
                        modSettings.Add(setting);
                    }
                    else if (sendUserSettings)
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_ACCESS_PSW;
                        setting.s_value = userPass;
                        modSettings.Add(setting);
                    }
                }

                // The timeout is sent for every work mode. The APN, address and port only follow
                // for modes that are neither SMS nor CSD.
                if (sendMainSettings)
                {
                    setting.param = SMStextCreator.eModuleParam.PARAM_TIMEOUT;
                    setting.s_value = period;
                    modSettings.Add(setting);

                    if (workMode != (byte)eModemMode.MODEM_MODE__SMS && workMode != (byte)eModemMode.MODEM_MODE__CSD)
                    {
                        isWorkModeSet = true;
                        // An empty APN name suppresses all three APN entries, so a login or
                        // password set without a name is not sent.
                        if (accessPointName.Length > 0)
                        {
                            setting.param = SMStextCreator.eModuleParam.PARAM_APN_NAME;
                            setting.s_value = accessPointName;
                            modSettings.Add(setting);

                            setting.param = SMStextCreator.eModuleParam.PARAM_APN_USER;
                            setting.s_value = accessPointLogin;
                            modSettings.Add(setting);

                            setting.param = SMStextCreator.eModuleParam.PARAM_APN_PSW;
                            setting.s_value = accessPointPassword;
                            modSettings.Add(setting);
                        }

                        // The address is sent only for the four dynamic modes. Other network modes
                        // get APN and port but no address.
                        if (workMode == (byte)eModemMode.MODEM_MODE__DYN_CENC || workMode == (byte)eModemMode.MODEM_MODE__DYN_CENC_CSD || workMode == (byte)eModemMode.MODEM_MODE__DYN || workMode == (byte)eModemMode.MODEM_MODE__DYN_CSD)
                        {
                            setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_IP;
                            setting.s_value = ipAddr;
                            modSettings.Add(setting);
                        }

                        // Sent for any non-SMS, non-CSD mode, including those that get no address,
                        // as long as tcpPort is non-empty.
                        if (tcpPort.Length > 0)
                        {
                            setting.param = SMStextCreator.eModuleParam.PARAM_MAIN_PORT;
                            setting.s_value = tcpPort;
                            modSettings.Add(setting);
                        }
                    }
                }

                // Types other than II and 3 that reach this layout get only the password, main
                // block, mode and new password. They never get the clock, service or user entries.
                if ( moduleType == (byte)SMStextCreator.eModuleType.GSM_TYPE_II || moduleType == (byte)SMStextCreator.eModuleType.GSM_TYPE_3) //GENERAL PAL
                {
                    if (sendMainSettings == true) //Эти настройки отправляются только с пунктом "Основные"
                    {
						setting.param = SMStextCreator.eModuleParam.PARAM_CLOCK_REINIT_INTERVAL;
						setting.s_value = timeReInitClock.ToString();
						modSettings.Add(setting);
						
                        // NTP, geo and narodmon are added only when the work mode is neither SMS
                        // nor CSD and their config flags are set.
                        if (isWorkModeSet == true)
                        {
                            if (configNtp == true) //NTP
                            {
                                setting.param = SMStextCreator.eModuleParam.PARAM_NTP;
                                byte enb;
                                if (ntpEnable == true)
                                    enb = 1;
                                else
                                    enb = 255;
                                setting.s_value = enb.ToString() + '\r' + '\n' + ntpUpdatePeriod.ToString() + '\r' + '\n' + ntpTimeZone.ToString() + '\r' + '\n' + ntpServer;
                                modSettings.Add(setting);
                            }

                            if (configGeo == true) //GEO
                            {
                                setting.param = SMStextCreator.eModuleParam.PARAM_GEO;
                                byte enb;
                                if (geoEnable == true)
                                    enb = 1;
                                else
                                    enb = 255;
                                // Two lines: enable (1 or 255) and the update period in minutes.
                                setting.s_value = enb.ToString() + '\r' + '\n' + geoUpdatePeriod.ToString();
                                modSettings.Add(setting);
                            }

                            if (configNarodmon == true) //NARODMON
                            {
                                setting.param = SMStextCreator.eModuleParam.PARAM_NARODMON;
                                byte enb;
                                if (narodmonEnable == true)
                                    enb = 1;
                                else
                                    enb = 255;
                                // Four lines: enable, period, port, server. Port and server are
                                // sent as stored text.
                                setting.s_value = enb.ToString() + '\r' + '\n' + narodmonUpdatePeriod.ToString() + '\r' + '\n' + narodmonPort + '\r' + '\n' + narodmonServer;
                                modSettings.Add(setting);
                            }
                        }
                    }

                    // Unlike 3G, the number entry here uses the allowUserCmd field, so user
                    // commands can be sent as on (1).
                    if (sendUserSettings == true) //Эти настройки отправляются только с пунктом "Пользователь"
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_USER_NUMBER;
                        byte enb;
                        if (allowUserCmd == true)
                            enb = 1;
                        else
                            enb = 255;
                        setting.s_value = enb.ToString() + '\r' + '\n' + userNumber;
                        modSettings.Add(setting);

                        setting.param = SMStextCreator.eModuleParam.PARAM_BALANCE;
                        byte balanceEnb;
                        if (balanceEnable == true)
                            balanceEnb = 1;
                        else
                            balanceEnb = 255;
                        setting.s_value = balanceEnb.ToString() + '\r' + '\n' + balanceUpdatePeriod.ToString() + '\r' + '\n' + balanceTreshold.ToString() + '\r' + '\n' + balanceUssd + '\r' + '\n' + balanceTemplate;
                        modSettings.Add(setting);

                        setting.param = SMStextCreator.eModuleParam.PARAM_AUTO_INFO;
                        byte autoInfoEnb;
                        if (autoInfoEnable == true)
                            autoInfoEnb = 1;
                        else
                            autoInfoEnb = 255;
                        // Same write-back as in the 3G layout: a zero mask becomes 65535 in the
                        // field.
                        if (autoInfoParams == 0)
                            autoInfoParams = 0xFFFF;
                        setting.s_value = autoInfoEnb.ToString() + '\r' + '\n' + autoInfoUpdatePeriodType.ToString() + '\r' + '\n' + autoInfoUpdatePoint.ToString() +'\r' + '\n' + autoInfoParams.ToString();
                        modSettings.Add(setting);

                        // Emitted only inside the user block and only for types II and 3, so a new
                        // user password is never sent for other types.
                        if (newUserPass.Length > 0)
                        {
                            setting.param = SMStextCreator.eModuleParam.PARAM_NEW_USER_PASS;
                            setting.s_value = newUserPass;
                            modSettings.Add(setting);
                        }
                    }
                }

                if (sendMainSettings == true)
                {
                    // For example, gsmBand 2 and workMode 5 give 0x20 | 0x05 = 37, sent as "37". A
                    // workMode of 16 or more would overlap the band bits.
                    byte workParams = (byte)((this.gsmBand << 4) | this.workMode);
                    setting.param = SMStextCreator.eModuleParam.PARAM_MODE;
                    setting.s_value = workParams.ToString();
                    modSettings.Add(setting);

                    // The new admin password comes after the mode entry, making it the last entry
                    // in the shared layout.
                    if (newAdminPassword.Length > 0)
                    {
                        setting.param = SMStextCreator.eModuleParam.PARAM_NEW_ADMIN_PSW;
                        setting.s_value = newAdminPassword;
                        modSettings.Add(setting);
                    }
                }

                // The list may be empty; see the password selection above.
                return modSettings;
            }
            
        }
    }
}
