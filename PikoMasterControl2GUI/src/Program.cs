using System;
using System.Windows.Forms;

namespace PikoMasterControl2_GUI
{
    static class Program
    {
        /// <summary>
        /// Handed to the main configuration at start; nothing sets it.
        /// </summary>
        public static DateTime m_dtEndTime;

        /// <summary>
        /// Starts the main window; the switch -debug turns on the debug mode.
        /// </summary>
        [STAThread]
        static void Main(string[] i_aszArgs)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(Array.IndexOf(i_aszArgs, "-debug") >= 0));
        }
    }
}
