using System;
using System.IO;

namespace renbeRen
{
    static class Program
    {
        /// <summary>
        /// The program's folder, ending with a separator.
        /// </summary>
        public static string startupDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }
}
