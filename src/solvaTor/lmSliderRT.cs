namespace renbeRen.solvaTor
{
    /// <summary>
    /// The limiter or compressor release time slider: an lmSliderIndex (index 0..maxIndex, readout, RegisterEventHandler).
    /// </summary>
    public class lmSliderRT : lmSliderIndex
    {
    }
}
