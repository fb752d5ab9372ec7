/*
 * Declares the shared types for modem communication: command and mode enums, a SESSION struct of
 * addresses, identifier, credential byte arrays and a timeout, and delegate types for exchange
 * monitoring and modem connect and disconnect notices.
 */
using System;

namespace GARVIRIA
{
    #region Enums

    public enum eModemCommands
    {
        /// <summary>
        /// Members count up from 0 in declaration order, so PowerOff is 1 and SetCssdAndGprsStatic
        /// is 5.
        /// </summary>
        GetInfo = 0,
        PowerOff,
        Reset,
        SetBand,
        ReadSettings,
        SetCssdAndGprsStatic
    }

    public enum eModemMode
    {
        /// <summary>
        /// Values follow declaration order, so MODEM_MODE__DYN_CENC_CSD is 3 and
        /// MODEM_MODE__DYN_CSD is 7.
        /// </summary>
        MODEM_MODE__SMS = 0,
        MODEM_MODE__DYN_CENC,
        MODEM_MODE__STA,
        MODEM_MODE__DYN_CENC_CSD,
        MODEM_MODE__STA_CSD,
        MODEM_MODE__CSD,
        MODEM_MODE__DYN,
        MODEM_MODE__DYN_CSD
    }

    #endregion

    #region Structures

    public struct SESSION
    {
        public UInt32 sNetAddr;
        public UInt32 sAddress;
        public UInt32 dNetAddress;
        public UInt32 dAddress;
        public Byte[] pIdentifier;
        public byte UserType;
        public Byte[] pUserName;
        public Byte[] pUserPass;
        public UInt32 TimeOut;
    };

    #endregion

    #region CallBack fuctions

    /// <summary>
    /// The name and package arrive as a raw pointer plus a length rather than managed arrays, and
    /// the timestamp as a DATETIME struct.
    /// </summary>
    public delegate byte ExchangeMonitorCallBack(byte DllType, IntPtr DllName, uint DllNameLength, byte Action, DATETIME DT, IntPtr Package, uint PackageSize);
    internal delegate void OnModemConnected(string message);
    internal delegate void OnModemDisconnected(string message);
    #endregion
}
