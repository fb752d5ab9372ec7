using System;

namespace GARVIRIA
{
    /// <summary>
    /// Parses one meter reply. The first line is the system address, and later lines may be OK,
    /// ERR_xx, PASS_..., or STAT_xx in any order. Any malformed element clears IsCorrect, and
    /// unknown lines are ignored.
    /// </summary>
    class MeterResponse
    {
        private string response;        //полученное сообщение
        private string errorCode;
        private string statusCode;
        private string newPass;

        /// <summary>
        /// "\r\n" is listed first so a CRLF pair splits once instead of leaving an empty piece
        /// between CR and LF. separator[0] is also the line break used in reports.
        /// </summary>
        private string[] separator = { "\r\n", "\r", "\n" };

        public string SystemAddress { get; set; }
        public string State { get; set; }
        public string NewPassword { get; set; }
        public string Status { get; set; }
        public bool IsCorrect { get; set; }

        /// <summary>
        /// Конструктор объекта, анализирующего ответ счётчика
        /// </summary>
        /// <param name="response">Сообщение от прибора учёта</param>
        public MeterResponse(string response)
        {
            this.response = response;
            this.errorCode = string.Empty;
            this.statusCode = string.Empty;
            this.newPass = string.Empty;
            this.IsCorrect = true;
            this.Process();
        }

        /// <summary>
        /// Расшифровка описания кода остановки
        /// </summary>
        /// <param name="code">код ошибки</param>
        /// <returns>Возвращает описание кода ошибки</returns>
        private string ErrorDescription(string code)
        {
            // An empty code returns empty, so Report adds no error text. Any other unrecognised
            // code still produces a line.
            if (code.Length == 0) return code;
            string errDescr;
            switch (code)
            {
                case "01":
                    errDescr = "- ошибка в структуре SMS (не обнаружен конец SMS)";
                    break;
                case "02":
                    errDescr = "- неверный пароль";
                    break;
                case "03":
                    errDescr = "- неизвестный код параметра";
                    break;
                case "04":
                    errDescr = "- количество байт не соответствует текущему параметру";
                    break;
                case "05":
                    errDescr = "- неверное значение параметра";
                    break;
                case "06":
                    errDescr = "- неверная команда";
                    break;
                default:
                    errDescr = "код ошибки неизвестен";
                    break;
            }
            errDescr = errDescr + this.separator[0];
            return errDescr;
        }//end of ErrorDescription

        
        /// <summary>
        /// Анализирует сообщение пришедшее от прибора учёта электроэнергии
        /// </summary>
        private void Process()
        {
            string[] str;
            str = response.Split(separator,StringSplitOptions.None);
            // Three pieces is the minimum. For example, "addr\r\nERR_02\r\n" splits into "addr",
            // "ERR_02" and "", and is accepted.
            if (str.Length >= 3)
            { //маловероятно, что сообщение, которое распознается как сообщение должно состоять  
              //таких меньше, чем из 4 строк даже если там только адрес и код ошибки

                this.SystemAddress = str[0];

                //разбиваем строку по всем возможным разделителям, м.б. параметры будут в разных строках
                for (int i = 1; i < str.Length; i++)
                {
                    string tmp = str[i];
                    // IndexOf == 0 means the line starts with the prefix.
                    if (tmp.IndexOf("OK") == 0)
                        continue;
                    if (tmp.IndexOf("ERR_") == 0)
                    {
                        // A code is kept only from exactly six characters; for example, "ERR_05"
                        // gives "05". Any ERR_ line marks the reply incorrect either way.
                        if (tmp.Length == 6)
                        {
                            this.errorCode = tmp.Substring(4, 2);
                            this.IsCorrect = false;
                        }
                        else
                            this.IsCorrect = false;
                        continue;
                    }
                    if (tmp.IndexOf("PASS_") == 0)
                    { //в строке должен быть пароль

                        this.NewPassword = tmp;
                        // At most 13 characters leaves up to 8 after "PASS_"; for example,
                        // "PASS_12345678" gives "12345678". NewPassword keeps the whole line,
                        // prefix included.
                        if (this.NewPassword.Length <= 13)
                        {
                            this.newPass = NewPassword.Substring(5);
                        }
                        else
                        {
                            this.IsCorrect = false;
                        }
                        continue;
                    }
                    if (tmp.IndexOf("STAT_") == 0)
                    { //в строке должен быть байт состояния
                        this.Status = tmp;
                        // The expected form is "STAT_" plus two hex digits, for example "STAT_03".
                        if (this.Status.Length == 7)
                        {
                            this.statusCode = Status.Substring(5, 2);
                        }
                        else
                            this.IsCorrect = false;
                        continue;
                    }
                }//end of for

            }//end of if (str.Length >= 3)
            else
            {//плохой ответ ранен 3(с учётом разделителя)
                this.IsCorrect = false;
            }

        }//end of process response

        /// <summary>
        /// Получает подробное описание прибора или команды
        /// </summary>
        /// <returns>расшифровка кода ошибки ответа счётчика</returns>
        public string Report()
        {
            string errDescr = this.ErrorDescription(this.errorCode);

            // errDescr is empty only when no error code was parsed.
            if (errDescr != string.Empty)
                return errDescr + this.StatusDescription(this.statusCode);

            return this.StatusDescription(this.statusCode);
        }//end of Report

        //
        //дешифровка байта состояния
        //
        private string StatusDescription(string code)
        {
            string str = string.Empty;
            byte b = 0;
            if (code.Length == 0) return code;

            try
            {
                // The code is read as hex. For example, "03" gives 3, which sets bits 0 and 1: no
                // link to the meter, and the last connection attempt failed. A parse failure
                // returns a message instead of throwing.
                b = byte.Parse(code, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            { //ошибка в данных
                str += string.Format("Невозможно определить статус.\n{0}", ex.Message);
                return str;
            }

            if ((b & 0x01) == 0x01)
            {   //заполнен 0 бит статус байта
                str += "- нет связи со счетчиком;";
            }
            else
            {   //0-й бит равен нулю
                str += "- есть связь со счетчиком;";
            }
            str = str + this.separator[0];
            if ((b & 0x02) == 0x02)
            {   //заполнен 1 бит статус байта
                str += "- последняя попытка соединения была неуспешной.";
            }
            else
            {   //1-й бит равен нулю
                str += "- последняя попытка соединения была успешной.";
            }
            
            return str;
        }//end of StatusDescription


        //
        //строкове представление объекта для удобства вывода других программ
        //
        public override string ToString()
        {
            //прибор во ответ на запрос адреса может вываливать какой-то мусор, т.к. уже печатал этот символ
            //и опрос может быть вроде бы нормально прошёл
            //поэтому
            //если пришёл мусор, то делаем, как будто ничего и не было

            if (this.response.IndexOf("\r\n") > 0)
                return this.response.Replace("\r\n", " ");

            // Only one kind of break is replaced: CRLF if present, otherwise LF. A break at
            // position 0 is not detected by "> 0", so the reply is returned unchanged.
            if (this.response.IndexOf("\n") > 0)
                return this.response.Replace("\n", " ");

            return response;
        }
    }
}
