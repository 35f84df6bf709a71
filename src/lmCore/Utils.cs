namespace lmCore
{
    public static class Utils
    {
        /// <summary>
        /// Caps a value from above only.
        /// </summary>
        public static short ConstrainMax(short value, short max)
        {
            return value > max ? max : value;
        }
    }
}
