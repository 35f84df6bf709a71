using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace renbeRen.Win32
{
    public static class Win32Utility
    {
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        /// <summary>
        /// Shows a grey hint in an empty text box.
        /// </summary>
        public static void SetCueText(TextBox textBox, string text)
        {
            try
            {
                SendMessage(textBox.Handle, EM_SETCUEBANNER, IntPtr.Zero, text);
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                // Mono has no user32 cue banner: the box just shows no hint.
            }
        }
    }
}
