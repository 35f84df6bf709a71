namespace lmCore
{
    /// <summary>
    /// The limiter's dynamic mode (lmDModeSelect: Fast, Mid, Slow).
    /// </summary>
    public enum lmMode
    {
        Fast,
        Mid,
        Slow,
    }
}
