namespace renbeRen.solvaTor
{
    /// <summary>
    /// The limiter or compressor ratio slider: an lmSliderIndex (index 0..maxIndex, readout, RegisterEventHandler).
    /// </summary>
    public class lmSliderRatio : lmSliderIndex
    {
    }
}
