/*
 * Holds a broken-down timestamp struct and an abstract plugin base whose subclasses supply
 * byte-level hooks for error texts and opaque settings. The base turns those hooks into a string
 * error lookup and saving and loading settings to a file. Settings pass through ExecuteSetting:
 * action 0 fills a buffer that is written to disk, and action 1 gets bytes read back from a file.
 * The file holds only those raw bytes, with no header or length prefix.
 */
using System;
using System.IO;
using System.Text;

namespace GARVIRIA
{
    public struct DATETIME
    {
        public UInt16 Year;
        public UInt16 Month;
        public UInt16 Day;
        public UInt16 Hour;
        public UInt16 Min;
        public UInt16 Sec;
        public UInt16 MSec;
    }

    public abstract class TPO
    {
        #region Constants

        public const int R_OK = 0;

        #endregion

        #region Abstract method

        public abstract String GetVisibleName();
        protected abstract int GetErrorDescription(int ErrorCode, byte[] pDescription, byte Length);
        public abstract int ShowSetting();
        protected abstract int ExecuteSetting(byte Action, ref byte[] lpSetting, ref UInt32 pSizeOfSetting);

        #endregion

        #region TPO method

        public String GetErrorDescription(int errCode)
        {
            StringBuilder str = new StringBuilder();
            // The 510 bytes fit 255 UTF-16 characters at two bytes each, matching the Length of
            // 255 passed to the hook.
            byte[] cErrorDescription = new byte[255 * 2];
            GetErrorDescription(errCode, cErrorDescription, 255);
            // Unused trailing bytes stay zero and decode as NUL characters, which are cut off.
            return Encoding.Unicode.GetString(cErrorDescription).TrimEnd('\0');
        }

        #region LoadSettings

        public void SaveSettings(String fileName)
        {
            // The hook may fill up to 5000 bytes; only the length it leaves in lenUnknownSetting
            // is written, so it reports the used size through that ref.
            byte[] unknownSetting = new byte[5000];
            uint lenUnknownSetting = (UInt32)unknownSetting.Length;
            // Action 0 asks the plugin to write its settings into the buffer; action 1 below hands
            // them back in.
            // When the plugin cannot give its settings, the saved file is left as it is.
            if (ExecuteSetting(0, ref unknownSetting, ref lenUnknownSetting) != R_OK)
                return;

            // FileMode.Create replaces any existing file, so earlier settings are overwritten
            // rather than appended to.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                bw.Write(unknownSetting, 0, Convert.ToInt32(lenUnknownSetting));
            }
        }

        public void LoadSettings(String fileName)
        {
            // A missing file leaves the plugin's current settings as they are and raises no error.
            if (File.Exists(fileName))
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);

                // The whole file is passed on; for example, a 120-byte file gives action 1 a
                // 120-byte array with len 120.
                uint len = (UInt32)fs.Length;
                byte[] unknownSetting = br.ReadBytes(Convert.ToInt32(len));
                br.Close();
                fs.Close();

                ExecuteSetting(1, ref unknownSetting, ref len);
            }
        }

        #endregion

        #endregion
    }
}
