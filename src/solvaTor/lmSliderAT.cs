namespace renbeRen.solvaTor
{
    /// <summary>
    /// The limiter or compressor attack time slider: an lmSliderIndex (index 0..maxIndex, readout, RegisterEventHandler).
    /// </summary>
    public class lmSliderAT : lmSliderIndex
    {
    }
}
