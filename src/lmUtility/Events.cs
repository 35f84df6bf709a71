/*
 * Declares the delegates, option enums and EventArgs classes that carry one value each, such as a
 * slider value, phase, mode, EQ band or filter point, from a control to its handlers. Each
 * EventArgs class only stores its constructor argument in a public field.
 */
using System;
using lmComm;
using lmCore;
using lmEQ;

namespace lmUtility
{
    public delegate void OutputInfoHandler(string info);
    /// <summary>
    /// Reports the result of a connection attempt together with the lmCommProcess involved.
    /// </summary>
    public delegate void ConnectEndHandler(bool isConnected, lmCommProcess process);
    public delegate void OfflineHandler();
    public delegate void ConnectHandler();

    /// <summary>
    /// EQ preset choice carried by EQModeOptionEventArgs.
    /// </summary>
    public enum EQModeOption
    {
        Manual,
        Auto,
        Sing,
        Disco,
    }

    /// <summary>
    /// Whole-EQ action carried by EQOperateEventArgs.
    /// </summary>
    public enum EQOperate
    {
        Reset,
        Pass,
        DisPass,
    }

    /// <summary>
    /// Which band value an edit targets.
    /// </summary>
    public enum EQValueType
    {
        Gain,
        Freq,
        Q,
        S,
    }

    public class DeviceModeEventArgs : EventArgs
    {
        public short modeIndex;
        public DeviceModeEventArgs(short modeIndex) { this.modeIndex = modeIndex; }
    }

    public class EQModeOptionEventArgs : EventArgs
    {
        public EQModeOption option;
        public EQModeOptionEventArgs(EQModeOption option) { this.option = option; }
    }

    public class InputKeyLockPasswordModeEventArgs : EventArgs
    {
        public bool _isLockKey;
        public InputKeyLockPasswordModeEventArgs(bool isLockKey) { _isLockKey = isLockKey; }
    }

    public class lmSliderValueEventArgs : EventArgs
    {
        public short _value;
        public lmSliderValueEventArgs(short value) { _value = value; }
        /// <summary>
        /// The cast is unchecked by default, so an int outside the short range wraps; for example,
        /// 40000 becomes -25536.
        /// </summary>
        public lmSliderValueEventArgs(int value) { _value = (short)value; }
    }

    public class lmPhaseValueEventArgs : EventArgs
    {
        public bool _phase;
        public lmPhaseValueEventArgs(bool phase) { _phase = phase; }
    }

    public class EQOperateEventArgs : EventArgs
    {
        public EQOperate operate;
        public EQOperateEventArgs(EQOperate operate) { this.operate = operate; }
    }

    public class ModeSelectEventArgs : EventArgs
    {
        public lmMode mode;
        public ModeSelectEventArgs(lmMode mode) { this.mode = mode; }
    }

    public class EQChangedEventArgs : EventArgs
    {
        public lmEQ.lmEQ _eq;
        public EQChangedEventArgs(lmEQ.lmEQ eq) { _eq = eq; }
    }

    public class FilterChangedEventArgs : EventArgs
    {
        public lmFilterPoint _fPoint;
        public FilterChangedEventArgs(lmFilterPoint fPoint) { _fPoint = fPoint; }
    }
}
