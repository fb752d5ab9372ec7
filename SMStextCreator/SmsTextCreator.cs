using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SMStextCreator
{
    /// <summary>
    /// Byte IDs that GetSmsList writes as two hex digits ahead of each parameter's encoded value; a
    /// value missing from every branch there gets only its ID and the 17 end mark.
    /// </summary>
    public enum eModuleParam : byte
    {
        PARAM_ACCESS_PSW = 0x00,

        //GSM parameteres
        PARAM_TIMEOUT = 0x28,
        PARAM_APN_NAME = 0x23,
        PARAM_APN_USER = 0x24,
        PARAM_APN_PSW = 0x25,
        PARAM_MAIN_IP = 0x26,
        PARAM_MAIN_PORT = 0x27,
        PARAM_MODE = 0x22,
        PARAM_NEW_ADMIN_PSW = 0x2A,
        PARAM_BLUETOOTH = 0x29,
        PARAM_NTP = 0x2B,
        PARAM_GEO = 0x2C,
        PARAM_NARODMON = 0x2D,
        PARAM_NEW_USER_PASS = 0x3A,
        PARAM_USER_NUMBER = 0x3B,
        PARAM_BALANCE = 0x3C,
        PARAM_AUTO_INFO = 0x3D,
        PARAM_SETTING_3G = 0x44,
        PARAM_TCP_PORT_SERVER = 0x43,
        PARAM_BTL = 0x42,
        PARAM_IOT_MQTT = 0x52,
        PARAM_CLOCK_REINIT_INTERVAL= 0x2E
    }

    public enum eModuleType : byte
    {
        GSM_TYPE_I = 0x00,
        GSM_TYPE_II = 0x01,
        GSM_TYPE_3G = 0x02,
        GSM_TYPE_NBIOT = 0x03,
        GSM_TYPE_3 = 0x04
    }

    /// <summary>
    /// s_value is text; numbers in it are decimal, and multi-field values are separated by
    /// CRLF ("\r\n", as MeterSettings writes them on every platform).
    /// </summary>
    public struct sModuleSettings
    {
        public eModuleParam param;
        public string s_value;
    }

    public class SmsTextCreator
    {
        /// <summary>
        /// Index 0 must hold the access password: WriteSmsBeginning reads its s_value whatever its
        /// param is, and the parameter loop starts at index 1.
        /// </summary>
        private List<sModuleSettings> meterSettings;
        private const int APnameLength = 40;
        private const int APloginLength = 15;
        private const int APpasswordLength = 15;
        private const int IPaddrLength = 50;
        private const int AccessPassLength = 8;
        private const int PhoneNumberLength = 15;
        private const int BalanceUssdLength = 20;
        private const int BalanceTemplateLength = 20;
        /// <summary>
        /// The same list instance is cleared and refilled by every GetSmsList call, so a list
        /// returned earlier changes when either overload runs again.
        /// </summary>
        private List<string> listOfSms = new List<string>();
        /// <summary>
        /// Limit in hex characters per message; two characters encode one byte, so 280 characters
        /// carry 140 bytes.
        /// </summary>
        private const int maxRawSmsLength = 280;
        /// <summary>
        /// Width of the three MQTT string fields that follow the host in the PARAM_IOT_MQTT value.
        /// </summary>
        private const int MQTTFieldLenght = 24;
       

        public SmsTextCreator(List<sModuleSettings> settings)
        {
            // The list is kept by reference, so changes the caller makes to it later show up in
            // the next GetSmsList call.
            meterSettings = settings;
        }

        /// <summary>
        /// Drops '+', pads an odd digit count with F, swaps each pair of digits, and prefixes the
        /// digit count in hex and 91. Example: "+12345" becomes "12345F", then "2143F5"; five
        /// digits give "05", so the result is "05912143F5".
        /// </summary>
        public static string EncodePhoneNumber(string phoneMumber)
        {
            string s = "";

            phoneMumber = phoneMumber.Replace("+", "");
            if (phoneMumber.Length % 2 > 0)
            {
                phoneMumber += 'F';
            }

            for (int i = 0; i < phoneMumber.Length; i += 2)
            {
                s = s + phoneMumber[i + 1] + phoneMumber[i];
            }
            s = s.Trim();

            return s.Replace("F", "").Length.ToString("X2") + "91" + s;
        }

        public string GetConvertedSms(string smsToConvert)
        {
            // Returns the input unchanged.
            return smsToConvert;
        }

        public static int GetStrFieldMaxLength(eModuleParam fieldIdx)
        {
            switch (fieldIdx)
            {
                case eModuleParam.PARAM_APN_NAME:
                    return APnameLength;
                case eModuleParam.PARAM_APN_USER:
                    return APloginLength;
                case eModuleParam.PARAM_APN_PSW:
                    return APpasswordLength;
                case eModuleParam.PARAM_MAIN_IP:
                    return IPaddrLength;
                case eModuleParam.PARAM_NEW_ADMIN_PSW:
                    return AccessPassLength;
                case eModuleParam.PARAM_NTP:
                    return IPaddrLength;
                case eModuleParam.PARAM_NARODMON:
                    return IPaddrLength;
                case eModuleParam.PARAM_NEW_USER_PASS:
                    return AccessPassLength;
                case eModuleParam.PARAM_USER_NUMBER:
                    return PhoneNumberLength;
                case eModuleParam.PARAM_BALANCE:
                    return BalanceUssdLength;
                case eModuleParam.PARAM_BTL:
                    return IPaddrLength;
                case eModuleParam.PARAM_IOT_MQTT:
                    return IPaddrLength;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Writes '0' characters until the message text plus the stream contents reach a multiple
        /// of four characters, then appends the stream to sms. Example: 271 characters plus "03"
        /// make 273, so three zeros bring it to 276. The stream is not cleared here; GetSmsList
        /// clears it itself.
        /// </summary>
        private static void MakeSmsLengthEven(MemoryStream memoryStream, StreamWriter writer, StringBuilder sms)
        {

            while ((sms.Length + memoryStream.ToArray().Length) % 4 != 0)
            {
                writer.Write("0");
                writer.Flush();
            }
            sms.Append(Encoding.ASCII.GetString(memoryStream.ToArray()));

        }


        /// <summary>
        /// lenght4APNUser sets the field width for the APN user and password in place of the
        /// constants. The branches below are separate ifs that each test the parameter ID, so each
        /// parameter takes one encoding path.
        /// </summary>
        public List<string> GetSmsList(eModuleType gsmType, int lenght4APNUser)
        {

            listOfSms.Clear();

            // With only the password setting, the loop is skipped and one message holding just the
            // header and 03 is returned.
            if (this.meterSettings.Count <= 0)
            {
                return listOfSms;
            }

            using (MemoryStream memStream = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(memStream, Encoding.ASCII))
                {
                    StringBuilder oneSms = new StringBuilder();
                    // The header stays in the stream and enters oneSms together with the first
                    // parameter, so the first parameter of each message is never split off.
                    WriteSmsBeginning(gsmType, sw);

                    // Starts at 1 because index 0 is the password already written in the header.
                    for (int paramIdx = 1; paramIdx < meterSettings.Count; paramIdx++)
                    {
                        // For example PARAM_MAIN_PORT (0x27) is written as "27".
                        sw.Write(((byte)meterSettings[paramIdx].param).ToString("X2"));

                        if ((meterSettings[paramIdx].param == eModuleParam.PARAM_MODE) ||
                                (meterSettings[paramIdx].param == eModuleParam.PARAM_SETTING_3G) ||
                                 meterSettings[paramIdx].param == eModuleParam.PARAM_CLOCK_REINIT_INTERVAL)
                        {
                            // Decimal text 0 to 255 becomes two hex digits, so "5" becomes "05"; a
                            // larger value throws OverflowException and text that is not a number
                            // throws FormatException.
                            byte val = Convert.ToByte(meterSettings[paramIdx].s_value);
                            sw.Write(val.ToString("X2"));
                        }
                        if ((meterSettings[paramIdx].param == eModuleParam.PARAM_TIMEOUT) ||
                             (meterSettings[paramIdx].param == eModuleParam.PARAM_MAIN_PORT) ||
                             meterSettings[paramIdx].param == eModuleParam.PARAM_TCP_PORT_SERVER)
                        {
                            // A decimal 16-bit value is written as four hex digits, high digits
                            // first, so port "8080" becomes "1F90".
                            UInt16 val = Convert.ToUInt16(meterSettings[paramIdx].s_value);
                            sw.Write(val.ToString("X4"));
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_BTL)
                        {
                            // Multi-value settings hold their fields one per line, separated by
                            // CRLF. If the line count differs from what a branch
                            // expects, only the ID and the 17 end mark are written for that
                            // parameter.
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_BTL carries a 16-bit number on its first line and a string on
                            // its second line.
                            if (param.Length == 2)
                            {
                                UInt16 val = Convert.ToUInt16(param[0]);
                                sw.Write(val.ToString("X4"));
                                WriteStringParamToStream(gsmType, param[1], GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);
                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_IOT_MQTT)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_IOT_MQTT carries a 16-bit number, a string sized like an IP
                            // address field, and three 24-byte fields.
                            if (param.Length == 5)
                            {
                                UInt16 val = Convert.ToUInt16(param[0]);
                                sw.Write(val.ToString("X4"));
                                WriteStringParamToStream(gsmType, param[1], GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);
                                WriteStringParamToStream(gsmType, param[2], MQTTFieldLenght, sw);
                                WriteStringParamToStream(gsmType, param[3], MQTTFieldLenght, sw);
                                WriteStringParamToStream(gsmType, param[4], MQTTFieldLenght, sw);
                            }
                        }

                        if ((meterSettings[paramIdx].param == eModuleParam.PARAM_APN_NAME) ||
                             (meterSettings[paramIdx].param == eModuleParam.PARAM_MAIN_IP) ||
                             (meterSettings[paramIdx].param == eModuleParam.PARAM_NEW_ADMIN_PSW) ||
                             (meterSettings[paramIdx].param == eModuleParam.PARAM_NEW_USER_PASS))
                        {
                            // Single-line string settings, padded to their fixed widths from
                            // GetStrFieldMaxLength.
                            WriteStringParamToStream(gsmType, meterSettings[paramIdx].s_value, GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);
                        }

                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_APN_USER ||
                            meterSettings[paramIdx].param == eModuleParam.PARAM_APN_PSW)
                        {
                            // These two fields use the width passed by the caller, not
                            // APloginLength or APpasswordLength.
                            WriteStringParamToStream(gsmType, meterSettings[paramIdx].s_value, lenght4APNUser, sw);
                        }

                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_BLUETOOTH)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            if (param.Length == 2)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));

                                // Writes the character codes of the first four characters of the
                                // second line, so "1234" becomes "31323334". A shorter line throws
                                // IndexOutOfRangeException.
                                for (int i = 0; i < 4; i++)
                                {
                                    val = Convert.ToByte(param[1][i]);
                                    sw.Write(val.ToString("X2"));
                                }
                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_NTP)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_NTP carries a byte, a 16-bit value, a signed byte and a server
                            // string, in that order.
                            if (param.Length == 4)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));
                                UInt16 val16 = Convert.ToUInt16(param[1]);
                                sw.Write(val16.ToString("X4"));

                                // A negative value prints in two's complement, so -3 is written as
                                // "FD".
                                sbyte sval = Convert.ToSByte(param[2]);
                                sw.Write(sval.ToString("X2"));

                                WriteStringParamToStream(gsmType, param[3], GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);
                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_GEO)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_GEO carries a byte followed by a 16-bit value and no string.
                            if (param.Length == 2)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));

                                UInt16 val16 = Convert.ToUInt16(param[1]);
                                sw.Write(val16.ToString("X4"));

                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_NARODMON)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_NARODMON carries a byte, two 16-bit values and a server
                            // string.
                            if (param.Length == 4)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));

                                UInt16 val16 = Convert.ToUInt16(param[1]);
                                sw.Write(val16.ToString("X4"));

                                val16 = Convert.ToUInt16(param[2]);
                                sw.Write(val16.ToString("X4"));

                                WriteStringParamToStream(gsmType, param[3], GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);

                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_USER_NUMBER)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // The number on the second line is written as plain character codes,
                            // not through EncodePhoneNumber.
                            if (param.Length == 2)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));

                                WriteStringParamToStream(gsmType, param[1], GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);

                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_BALANCE)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_BALANCE carries a byte, two 16-bit values, a USSD string of
                            // width 20 and a template of width 40.
                            if (param.Length == 5)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));

                                UInt16 val16 = Convert.ToUInt16(param[1]);
                                sw.Write(val16.ToString("X4"));

                                val16 = Convert.ToUInt16(param[2]);
                                sw.Write(val16.ToString("X4"));

                                WriteStringParamToStream(gsmType, param[3], GetStrFieldMaxLength(meterSettings[paramIdx].param), sw);
                                WriteStringParamToStream(gsmType, param[4], (GetStrFieldMaxLength(meterSettings[paramIdx].param) * 2), sw);
                            }
                        }
                        if (meterSettings[paramIdx].param == eModuleParam.PARAM_AUTO_INFO)
                        {
                            string[] param = meterSettings[paramIdx].s_value.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            // PARAM_AUTO_INFO carries three bytes followed by one 16-bit value.
                            if (param.Length == 4)
                            {
                                byte val = Convert.ToByte(param[0]);
                                sw.Write(val.ToString("X2"));

                                val = Convert.ToByte(param[1]);
                                sw.Write(val.ToString("X2"));

                                val = Convert.ToByte(param[2]);
                                sw.Write(val.ToString("X2"));

                                UInt16 val16 = Convert.ToUInt16(param[3]);
                                sw.Write(val16.ToString("X4"));

                            }
                        }
                        sw.Write("17");
                        // The flush is needed so that memStream.Length includes this parameter's
                        // text before the size check below.
                        sw.Flush();


                        // Each parameter is first written alone to the stream. If it would push
                        // the message past the limit, its text is discarded, the message is closed
                        // with 03, padded and stored, a new header is started, and paramIdx--
                        // retries the same parameter there. The +3 keeps room for the closing
                        // bytes. A parameter that does not fit even a new message (oneSms still
                        // empty) stays there alone, over the limit.
                        if (oneSms.Length > 0 && (oneSms.Length + memStream.Length + 3) > maxRawSmsLength)
                        {
                            // Example: 250 characters already in oneSms plus a 30-character
                            // parameter plus 3 is 283, which is over 280, so the parameter's text
                            // is dropped here and the stream is left holding only "03".
                            memStream.SetLength(0);
                            sw.Write("03");
                            sw.Flush();

                            // Pads and appends the closing 03 to the finished message before it is
                            // stored.
                            MakeSmsLengthEven(memStream, sw, oneSms);
                            listOfSms.Add(oneSms.ToString());
                            oneSms.Length = 0;
                            memStream.SetLength(0);
                            // The new header goes into the emptied stream and joins oneSms
                            // together with the retried parameter.
                            this.WriteSmsBeginning(gsmType, sw);
                            paramIdx--;
                        }
                        else
                        {
                            // The parameter fits, so its text, plus the header when it is the
                            // first one, is moved into the message and the stream is emptied.
                            oneSms.Append(Encoding.ASCII.GetString(memStream.ToArray()));
                            memStream.SetLength(0);
                        }

                    }

                    // Closes the last message the same way, so a non-empty settings list always
                    // yields at least one message.
                    sw.Write("03");
                    sw.Flush();
                    MakeSmsLengthEven(memStream, sw, oneSms);
                    listOfSms.Add(oneSms.ToString());
                }
            }

            return listOfSms;
        }

        /// <summary>
        /// Builds one message for a single command. command and parameters are decimal text, and
        /// the header still reads meterSettings[0], so the settings list must not be empty.
        /// </summary>
        public List<string> GetSmsList(eModuleType gsmType, string command, string parameters)
        {
            listOfSms.Clear();

            using (MemoryStream memStream = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(memStream, Encoding.ASCII))
                {
                    StringBuilder oneSms = new StringBuilder();
                    WriteSmsBeginning(gsmType, sw);

                    // The command "34", the decimal form of PARAM_MODE, is sent like the mode
                    // setting: its ID, then one byte. Any other command goes after 2F as one
                    // byte, followed by a 16-bit argument, which is 0 when parameters is empty.
                    if (command != ((byte)eModuleParam.PARAM_MODE).ToString())
                    {
                        // Example: command "5" with parameters "300" produces "2F", "05", "012C",
                        // then "17" and "03".
                        sw.Write("2F");
                        byte val1 = Convert.ToByte(command);
                        sw.Write(val1.ToString("X2"));
                        UInt16 value;
                        if (parameters.Length != 0)
                        {
                            value = Convert.ToUInt16(parameters);
                        }
                        else
                        {
                            value = 0;
                        }
                        sw.Write(value.ToString("X4"));

                    }
                    else
                    {
                        byte val = Convert.ToByte(command);
                        sw.Write(val.ToString("X2"));

                        // In the mode path, parameters must be a decimal byte; an empty string
                        // throws FormatException.
                        val = Convert.ToByte(parameters);
                        sw.Write(val.ToString("X2"));
                    }

                    // No length check is made here, because the message holds a single command.
                    sw.Write("17");
                    sw.Write("03");

                    sw.Flush();
                    MakeSmsLengthEven(memStream, sw, oneSms);
                    listOfSms.Add(oneSms.ToString());
                }
            }


            return listOfSms;

        }

        private void WriteSmsBeginning(eModuleType gsmType, StreamWriter writer)
        {
            writer.Write("01");

            this.WriteStringParamToStream(eModuleType.GSM_TYPE_I, meterSettings[0].s_value, AccessPassLength, writer);

            writer.Write("02");
            writer.Flush();
        }

        private void WriteStringParamToStream(eModuleType gsmType, string param, int fieldLength, StreamWriter sw)
        {
            // A value that is only CRLF is treated as an empty field.
            if (String.Equals(param, "\r\n"))
            {
                param = string.Empty;
            }
            // Bytes come from Encoding.Default, so the codes written for non-ASCII characters
            // depend on that encoding.
            byte[] paramArr = Encoding.Default.GetBytes(param);


            for (int i = 0; i < paramArr.Length; i++)  //  store string characters' codes
            {
                sw.Write(paramArr[i].ToString("X2"));
            }

            if (gsmType != eModuleType.GSM_TYPE_I)
            {
                sw.Write("00");
                sw.Flush();
                return;
            }

            // For type I, a string at least as long as the field is written in full with no
            // terminator and is not truncated. Example: "internet" (8 bytes) in a 15-byte field
            // gives 16 hex digits, "00" and six "FF".
            if (paramArr.Length < fieldLength)   //  otherwise store string termination symbol
            {
                sw.Write("00");

                if (gsmType == eModuleType.GSM_TYPE_I)
                {
                    for (int i = 0; i < fieldLength - paramArr.Length - 1; i++) // store 0xFF on all the rest symbols
                    {
                        sw.Write("FF");
                    }
                }

            }
            sw.Flush();
        }
    }
}
