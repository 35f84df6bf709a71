namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Raised after every start or stop of the analyser, so other views can refresh their status.
    /// </summary>
    public delegate void UpdateStatusHandler();

    public enum RTAMode
    {
        Spectrum,
        Transfer,
    }

    public enum SpectrumMap
    {
        DoubleCh,
        LeftCh,
        RightCh,
    }

    public enum FreqRespMap
    {
        AmpRespAndPhaseResp,
        AmpResp,
        PhaseResp,
    }

    /// <summary>
    /// The order is the order of the window combo box in the settings window.
    /// </summary>
    public enum WindowFunction
    {
        Hann,
        Hamming,
        Rectangle,
        Gaussian,
        Blackman,
        BlackmanHarris,
        FlatTop,
    }

    public enum SamplingAccuracy
    {
        bits16,
        bits24,
    }

    public enum SignalType
    {
        PinkNoise = 0,
        PinkSweep = 1,
    }

    /// <summary>
    /// What the analyser expects on its input: continuous sound, or the periodic sweep played by
    /// the generator (analysed with a rectangular window, one period per frame).
    /// </summary>
    public enum Signal
    {
        Normal,
        Sweep,
    }

    public enum FFTSize
    {
        FFTSize8K = 8192,
        FFTSize16K = 16384,
        FFTSize32K = 32768,
    }

    public enum AudioChannel
    {
        LeftCh,
        RightCh,
    }

    public enum SelectChannel
    {
        None,
        LeftCh,
        RightCh,
    }

    public enum RefTraceGroupNum
    {
        GroupA,
        GroupB,
        GroupC,
        GroupD,
        GroupE,
    }
}
