namespace renbeRen.solvaTor
{
    /// <summary>
    /// The MIC compressor threshold: the limiter threshold slider under the name the MIC page
    /// uses.
    /// </summary>
    public class lmSliderCompressorThreshold : lmSliderLimiterThreshold
    {
    }
}
