using System;
using System.Security.Principal;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;
using ModemComm;
using System.Xml.Serialization;

namespace GARVIRIA
{
    public partial class GARVIRIA : Form
    {
        /// <summary>
        /// Captured once when the class is first used, so a later change of working directory does
        /// not move it.
        /// </summary>
        public static string CurrentDir = Environment.CurrentDirectory;
        /// <summary>
        /// The numeric values are not in declaration order: GSM_3 is 4 while GSM_IoT is 3, so
        /// compare by name rather than by position.
        /// </summary>
        enum GsmType : int
        {
            GSM_1 = 0,
            GSM_2 = 1,
            GSM_3G = 2,
            GSM_IoT = 3,
            GSM_3 = 4,
        }
    }
}
