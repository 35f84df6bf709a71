using System.Collections.Generic;

namespace lmCore
{
    /// <summary>
    /// The texts of the current language, keyed by name. One instance serves the whole run; a
    /// language switch refills the same dictionary (renbeRen.lmMultiLanguage.LoadDict).
    /// </summary>
    public class lmResource
    {
        private static lmResource instance = null;

        private static readonly object locker = new object();

        public Dictionary<string, string> _strDict = new Dictionary<string, string>();

        private lmResource()
        {
        }

        /// <summary>
        /// The first call fills the dictionary from the current language's pack.
        /// </summary>
        public static lmResource GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new lmResource();
                    renbeRen.lmMultiLanguage.LoadDict();
                }
                return instance;
            }
        }
    }
}
