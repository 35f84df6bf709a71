/*
 * Numbers the device's modules, each module's parameters, and the choice lists that parameters
 * take. The service casts lmModuleIndex to byte as the module number of a frame, and casts
 * ModuleCtrlIndex to ushort as the parameter number within that module. Parameter numbers restart
 * at zero for each module, so a ModuleCtrlIndex value means something only together with its
 * module.
 */
namespace lmCore
{
    /// <summary>
    /// The modules of the device, in the order the device numbers them.
    /// </summary>
    public enum lmModuleIndex : short
    {
        /// <summary>
        /// Values run from Music = 0 to System = 9, and that number is sent as the module's byte.
        /// </summary>
        Music,
        MusicDEQ,
        MIC,
        Echo,
        Reverb,
        MainOutput,
        SurOutput,
        AUX1,
        AUX2,
        System,
    }

    /// <summary>
    /// Names each parameter of a module; with the module's ModuleIndex it names one value on the
    /// device.
    /// </summary>
    public enum ModuleCtrlIndex : short
    {
        // music
        CtrlMusicHPF = 0,
        /// <summary>
        /// Members of different modules share values: CtrlMusicWorkMode, CtrlDEQControlMode and
        /// CtrlMICAT are all 1. Comparing or converting a value to text therefore cannot tell which
        /// module's name was meant.
        /// </summary>
        CtrlMusicWorkMode = 1,
        CtrlMusicWorkSelect = 2,
        CtrlMusicPass = 3,

        // music dynamic EQ
        CtrlDEQPass = 0,
        CtrlDEQControlMode = 1,
        CtrlDEQLinkage = 2,
        CtrlDEQDR = 3,
        CtrlDEQRT = 4,

        // MIC
        CtrlMICAL = 0,
        CtrlMICAT = 1,
        CtrlMICRT = 2,
        CtrlMICRatio = 3,
        CtrlMICPass = 4,
        CtrlMICGroup = 5,
        /// <summary>
        /// The MIC numbers are not contiguous: 6 is skipped here and CtrlMICHPF is 143, so a MIC
        /// parameter is not reached by counting from 0.
        /// </summary>
        CtrlMICFbe = 7,
        CtrlMICHPF = 143,

        // echo
        CtrlEchoPass = 0,
        CtrlEchoLevel = 1,
        CtrlEchoLevelPhase = 2,
        CtrlEchoDirectLevel = 3,
        CtrlEchoDirectLevelPhase = 4,
        CtrlEchoHPF = 5,
        CtrlEchoLPF = 6,
        CtrlEchoPreDelay = 7,
        CtrlEchoDelayTime = 8,
        CtrlEchoRepeat = 9,
        CtrlEchoRChPreDelay = 10,
        CtrlEchoRChDelayTime = 11,

        // reverb
        CtrlReverbMicLevel = 0,
        CtrlReverbMicLevelPhase = 1,
        CtrlReverbDirectMicLevel = 2,
        CtrlReverbDirectMicLevelPhase = 3,
        CtrlReverbMusicLevel = 4,
        CtrlReverbMusicLevelPhase = 5,
        CtrlReverbMicHPF = 6,
        CtrlReverbMicLPF = 7,
        CtrlReverbMusicHPF = 8,
        CtrlReverbMusicLPF = 9,
        CtrlReverbPreDelay = 10,
        CtrlReverbTime = 11,
        CtrlReverbBassDamp = 12,
        CtrlReverbTrebleDamp = 13,

        // outputs (main, sur, AUX1, AUX2)
        CtrlOutputMusicLevel = 0,
        CtrlOutputMusicLevelPhase = 1,
        CtrlOutputMicLevel = 2,
        CtrlOutputMicLevelPhase = 3,
        CtrlOutputEchoLevel = 4,
        CtrlOutputEchoLevelPhase = 5,
        CtrlOutputReverbLevel = 6,
        CtrlOutputReverbLevelPhase = 7,
        CtrlOutputAL = 8,
        CtrlOutputAT = 9,
        CtrlOutputRT = 10,
        CtrlOutputLR = 11,
        CtrlOutputLM = 12,
        CtrlOutputHPFFreq = 13,
        CtrlOutputHPFQ = 14,
        CtrlOutputHPFType = 15,
        CtrlOutputLPFFreq = 16,
        CtrlOutputLPFQ = 17,
        CtrlOutputLPFType = 18,
        CtrlOutputAutoMode = 19,
        CtrlOutputPass = 20,

        // system
        CtrlSysMusicVolume = 0,
        CtrlSysMicVolume = 1,
        CtrlSysEffectVolume = 2,
        CtrlSysMusicMaxVolume = 3,
        CtrlSysMicMaxVolume = 4,
        CtrlSysEffectMaxVolume = 5,
        CtrlSysMusicStartVolume = 6,
        CtrlSysMicStartVolume = 7,
        CtrlSysEffectStartVolume = 8,
        CtrlSysMusicInputPort = 9,
        CtrlSysMusicInputGain = 10,
        CtrlSysUser = 11,
        CtrlSysAutoLockKeyboard = 12,
        CtrlSysEnableRemote = 13,
        CtrlSysKeyboardLockPassword = 14,
        CtrlSysAuthorityPassword = 15,
        /// <summary>
        /// ModuleChanged never sends this control as a parameter; mode calls go through
        /// StartCallDeviceMode instead.
        /// </summary>
        CtrlSysDeviceModeCall = 16,
        CtrlSysDeviceModeName = 17,
    }

    public enum lmWorkMode
    {
        Manual,
        Auto,
    }

    public enum lmWorkSelect
    {
        Sing,
        Disco,
    }

    public enum lmUser
    {
        User,
        Admin,
    }

    public enum lmMusicInputPort
    {
        Port1,
        Port2,
        Optical,
        Bluetooth,
    }

    /// <summary>
    /// 0 dB, 3 dB, 6 dB: the combo box's index is the value.
    /// </summary>
    public enum lmMusicInputGain
    {
        /// <summary>
        /// Gain0dB = 0, Gain3dB = 1 and Gain6dB = 2, matching the combo box indexes.
        /// </summary>
        Gain0dB,
        Gain3dB,
        Gain6dB,
    }

    public enum lmDEQControlMode
    {
        Off,
        Below,
        Above,
    }

    public enum lmEQControlMode
    {
        LeftCh,
        RightCh,
        Linkage,
    }

    /// <summary>
    /// The output filters' mode; from VariableQ on (index 3) the Q can be set.
    /// </summary>
    public enum lmFMode
    {
        Butterworth,
        Bessel,
        LinkwitzRiley,
        /// <summary>
        /// VariableQ is 3, and every value from 3 upward allows setting Q.
        /// </summary>
        VariableQ,
    }
}
