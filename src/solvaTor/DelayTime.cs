namespace renbeRen.solvaTor
{
    /// <summary>
    /// The reverb time slider: an lmSliderTime under the name the Effect page's designer uses
    /// (index x 62.5 ms there).
    /// </summary>
    public class DelayTime : lmSliderTime
    {
    }
}
