/*
 * Holds the device's system settings as public fields, each with a property whose setter stores
 * the value and calls Changed with one system control index. The nine device mode names are kept
 * in a fixed array, each padded with spaces to 20 characters. The constructor fills the array with
 * default names. Reads through GetDeviceModeName strip the padding. Writes through
 * SetDeviceModeName trim, cut and re-pad the name, then notify. An index outside 0..8 makes reads
 * return an empty string and makes writes do nothing. Both passwords are held as ASCII byte
 * arrays.
 */
using System.Text;

namespace lmCore
{
    /// <summary>
    /// The device's system settings: master volumes and their limits, the music input, user
    /// level, key lock, remote control, passwords, device id and the nine device modes.
    /// </summary>
    public class lmSystemModule : lmModuleBase
    {
        /// <summary>
        /// Sizes _deviceModeNames and bounds the index checks in both name methods.
        /// </summary>
        public const int DeviceModeCount = 9;

        /// <summary>
        /// A mode name is held space-padded to this many characters.
        /// </summary>
        public const int DeviceModeNameLength = 20;

        public short _musicVolume;
        public short _micVolume;
        public short _effectVolume;
        /// <summary>
        /// Starting volume limits for a new module; the current and start volumes all begin at
        /// zero.
        /// </summary>
        public short _musicMaxVolume = 82;
        public short _micMaxVolume = 82;
        public short _effectMaxVolume = 70;
        public short _musicStartVolume;
        public short _micStartVolume;
        public short _effectStartVolume;
        public lmMusicInputPort _musicInputPort = lmMusicInputPort.Port1;
        public lmMusicInputGain _musicInputGain = lmMusicInputGain.Gain0dB;
        public lmUser _user = lmUser.User;
        public bool _isAutoLockKeyboard;
        public bool _isEnableRemote;
        /// <summary>
        /// Held as ASCII bytes; the property setter stores the caller's array by reference, so
        /// later edits to that array change the stored password without a Changed call.
        /// </summary>
        public byte[] _keyboardLockPassword = Encoding.ASCII.GetBytes("0000");
        public byte[] _systemAuthorityPassword = Encoding.ASCII.GetBytes("000000");
        public short _deviceModeCall;
        /// <summary>
        /// Six bytes, all zero until written.
        /// </summary>
        public byte[] _deviceId = new byte[6];
        /// <summary>
        /// The readonly array is fixed in size; only its elements are replaced.
        /// </summary>
        public readonly string[] _deviceModeNames = new string[DeviceModeCount];

        public lmSystemModule() : base(lmModuleIndex.System)
        {
            // For example, i = 0 stores "Mode1" followed by 15 spaces, so every slot is exactly 20
            // characters from the start.
            for (int i = 0; i < DeviceModeCount; i++)
            {
                this._deviceModeNames[i] = PadModeName("Mode" + (i + 1));
            }
        }

        /// <summary>
        /// The name of mode index (0..8) without its padding; "" for an index out of range.
        /// </summary>
        public string GetDeviceModeName(short index)
        {
            // The parameter is a short, so negative values reach this check and return an empty
            // string.
            if (index < 0 || index >= DeviceModeCount)
            {
                return string.Empty;
            }
            // Trim strips the padding; leading spaces can't be lost here, because PadModeName
            // already trimmed them before storing.
            return this._deviceModeNames[index].Trim();
        }

        /// <summary>
        /// Stores the name of mode index (0..8) padded with spaces to DeviceModeNameLength (a longer
        /// name is cut); an index out of range is ignored.
        /// </summary>
        public void SetDeviceModeName(short index, string name)
        {
            if (index < 0 || index >= DeviceModeCount)
            {
                return;
            }
            // Changed is called only after a valid store; an out-of-range index returns before
            // both lines.
            this._deviceModeNames[index] = PadModeName(name);
            Changed(ModuleCtrlIndex.CtrlSysDeviceModeName);
        }

        private static string PadModeName(string name)
        {
            // A null name becomes empty, and so is stored as 20 spaces. Trimming first keeps
            // surrounding spaces out of the length limit.
            name = (name ?? string.Empty).Trim();
            // For example, a 25-character name keeps its first 20 characters and gets no padding.
            if (name.Length > DeviceModeNameLength)
            {
                name = name.Substring(0, DeviceModeNameLength);
            }
            return name.PadRight(DeviceModeNameLength);
        }

        public short musicVolume
        {
            get { return this._musicVolume; }
            set
            {
                this._musicVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysMusicVolume);
            }
        }

        public short micVolume
        {
            get { return this._micVolume; }
            set
            {
                this._micVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysMicVolume);
            }
        }

        public short effectVolume
        {
            get { return this._effectVolume; }
            set
            {
                this._effectVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysEffectVolume);
            }
        }

        public short musicMaxVolume
        {
            get { return this._musicMaxVolume; }
            set
            {
                this._musicMaxVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysMusicMaxVolume);
            }
        }

        public short micMaxVolume
        {
            get { return this._micMaxVolume; }
            set
            {
                this._micMaxVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysMicMaxVolume);
            }
        }

        public short effectMaxVolume
        {
            get { return this._effectMaxVolume; }
            set
            {
                this._effectMaxVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysEffectMaxVolume);
            }
        }

        public short musicStartVolume
        {
            get { return this._musicStartVolume; }
            set
            {
                this._musicStartVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysMusicStartVolume);
            }
        }

        public short micStartVolume
        {
            get { return this._micStartVolume; }
            set
            {
                this._micStartVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysMicStartVolume);
            }
        }

        public short effectStartVolume
        {
            get { return this._effectStartVolume; }
            set
            {
                this._effectStartVolume = value;
                Changed(ModuleCtrlIndex.CtrlSysEffectStartVolume);
            }
        }

        public lmMusicInputPort musicInputPort
        {
            get { return this._musicInputPort; }
            set
            {
                this._musicInputPort = value;
                Changed(ModuleCtrlIndex.CtrlSysMusicInputPort);
            }
        }

        public lmMusicInputGain musicInputGain
        {
            get { return this._musicInputGain; }
            set
            {
                this._musicInputGain = value;
                Changed(ModuleCtrlIndex.CtrlSysMusicInputGain);
            }
        }

        public lmUser user
        {
            get { return this._user; }
            set
            {
                this._user = value;
                Changed(ModuleCtrlIndex.CtrlSysUser);
            }
        }

        public bool isAutoLockKeyboard
        {
            get { return this._isAutoLockKeyboard; }
            set
            {
                this._isAutoLockKeyboard = value;
                Changed(ModuleCtrlIndex.CtrlSysAutoLockKeyboard);
            }
        }

        public bool isEnableRemote
        {
            get { return this._isEnableRemote; }
            set
            {
                this._isEnableRemote = value;
                Changed(ModuleCtrlIndex.CtrlSysEnableRemote);
            }
        }

        /// <summary>
        /// Replaces the array reference as given, with no length or content check.
        /// </summary>
        public byte[] keyboardLockPassword
        {
            get { return this._keyboardLockPassword; }
            set
            {
                this._keyboardLockPassword = value;
                Changed(ModuleCtrlIndex.CtrlSysKeyboardLockPassword);
            }
        }

        public byte[] systemAuthorityPassword
        {
            get { return this._systemAuthorityPassword; }
            set
            {
                this._systemAuthorityPassword = value;
                Changed(ModuleCtrlIndex.CtrlSysAuthorityPassword);
            }
        }

        /// <summary>
        /// Stored as given; the setter does not check it against DeviceModeCount.
        /// </summary>
        public short deviceModeCall
        {
            get { return this._deviceModeCall; }
            set
            {
                this._deviceModeCall = value;
                Changed(ModuleCtrlIndex.CtrlSysDeviceModeCall);
            }
        }
    }
}
