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
        /// The values are the item indexes of comboBox_GsmType: GSM_3 is 4, after GSM_IoT, so
        /// compare by name rather than by the number in the type's name.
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
