using System;
using System.IO;
using System.Windows.Forms;
using lmCore;

namespace renbeRen
{
    static class Program
    {
        /// <summary>
        /// The program's folder, ending with a separator.
        /// </summary>
        public static string startupDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        /// <summary>
        /// The program's entry point: the settings are loaded before the main window opens.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            lmConfig.GetInstance();
            Application.Run(new FormMain());
        }
    }
}
