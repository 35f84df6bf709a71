using System.Windows.Forms;

namespace renbeRen.Win32
{
    /// <summary>
    /// Keyboard hook for the program's own windows: each key press is handed to the installed
    /// callback first, and a press it marks as handled goes no further.
    /// </summary>
    public class KeyboardHookLib : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;

        public struct HookStruct
        {
            public int vkCode;
        }

        public delegate void ProcessKeyHandle(HookStruct hookStruct, out bool handled);

        private ProcessKeyHandle _callback;

        public void InstallHook(ProcessKeyHandle callback)
        {
            _callback = callback;
            Application.AddMessageFilter(this);
        }

        public void UninstallHook()
        {
            Application.RemoveMessageFilter(this);
            _callback = null;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (_callback == null || (m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP && m.Msg != WM_SYSKEYDOWN && m.Msg != WM_SYSKEYUP))
            {
                return false;
            }
            HookStruct hookStruct = new HookStruct();
            hookStruct.vkCode = (int)m.WParam & 0xFFFF;
            bool handled;
            _callback(hookStruct, out handled);
            return handled;
        }
    }
}
