/*
 * Serializable holder for the port name, baud rate, two timing values, an SMS storage selector and
 * a Comm number, with one constructor that fills defaults and another that takes every value.
 */
using System;

namespace GARVIRIA
{
    [Serializable]
    class ConnectionSettings
    {
        public String Port { get; set; }
        public Int32 BaudRate { get; set; }
        public Int32 Timeout { get; set; }
        public Int32 WaitResponse { get; set; }
        public Int32 SMSstorage { get; set; }
        public Int32 Comm { get; set; }

        public ConnectionSettings()
        {
            this.Port = "COM1";
            this.BaudRate = 9600;
            this.Timeout = 300;
            this.WaitResponse = 60;
            this.SMSstorage = 0;
            this.Comm = 0;
        }

        /// <summary>
        /// No argument is checked, so null or negative values are stored as given.
        /// </summary>
        public ConnectionSettings(string port, Int32 baudrate, Int32 timeout, Int32 waitResponse, Int32 storage, Int32 comm)
        {
            this.Port = port;
            this.BaudRate = baudrate;
            this.Timeout = timeout;
            this.WaitResponse = waitResponse;
            this.SMSstorage = storage;
            this.Comm = comm;
        }
    }
}
