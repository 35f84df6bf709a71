namespace lmCore
{
    /// <summary>
    /// The device's data: one instance of each module for the whole run. Forms keep references
    /// to the modules, so loading from the device or a backup updates them in place.
    /// </summary>
    public class lmModules
    {
        private static lmModules instance;

        public readonly lmMusicModule music = new lmMusicModule();
        public readonly lmMusicDEQModule musicDEQ = new lmMusicDEQModule();
        public readonly lmMICModule mic = new lmMICModule();
        public readonly lmEchoEffect echoEffect = new lmEchoEffect();
        public readonly lmReverbEffect reverbEffect = new lmReverbEffect();
        public readonly lmOutputModule mainOutput = new lmOutputModule(lmModuleIndex.MainOutput);
        public readonly lmOutputModule surOutput = new lmOutputModule(lmModuleIndex.SurOutput);
        public readonly lmAUXModule aux1 = new lmAUXModule(lmModuleIndex.AUX1);
        public readonly lmAUXModule aux2 = new lmAUXModule(lmModuleIndex.AUX2);
        public readonly lmSystemModule system = new lmSystemModule();

        private lmModules()
        {
        }

        public static lmModules GetInstance()
        {
            if (instance == null)
            {
                instance = new lmModules();
            }
            return instance;
        }
    }
}
