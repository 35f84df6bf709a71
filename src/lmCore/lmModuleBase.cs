namespace lmCore
{
    /// <summary>
    /// What every module shares: its ModuleIndex, and the one hook a user's edit goes through.
    /// The underscore fields of a module are the plain stored values (loading from the device or
    /// a backup writes them); the plain-named properties store and then call Changed.
    /// </summary>
    public abstract class lmModuleBase
    {
        private readonly lmModuleIndex moduleIndex;

        protected lmModuleBase(lmModuleIndex moduleIndex)
        {
            this.moduleIndex = moduleIndex;
        }

        public lmModuleIndex ModuleIndex
        {
            get { return this.moduleIndex; }
        }

        /// <summary>
        /// Called after a user's edit of the parameter ctrl has been stored; the device link sends it
        /// to the device while online.
        /// </summary>
        protected virtual void Changed(ModuleCtrlIndex ctrl)
        {
            lmComm.lmCommService.GetInstance().ModuleChanged(this, ctrl);
        }

        /// <summary>
        /// The selected band of the modules that have bands (they override it); the pages store
        /// and read it here.
        /// </summary>
        public virtual int currEQIndex
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// A user's reset of bands: puts them back to the defaults and sends each to the device
        /// while online, as Changed does for a parameter.
        /// </summary>
        protected void ResetEQsChanged(lmEQ.lmEQ[] eqs)
        {
            ResetEQs(eqs);
            foreach (lmEQ.lmEQ eq in eqs)
            {
                lmComm.lmCommService.GetInstance().UpdateModuleEQ(this.ModuleIndex, eq);
            }
        }

        /// <summary>
        /// count flat Peaking bands, their centres spread evenly (on the log frequency scale)
        /// over the frequency table.
        /// </summary>
        internal static lmEQ.lmEQ[] MakeEQs(int count)
        {
            lmEQ.lmEQ[] eqs = new lmEQ.lmEQ[count];
            for (int i = 0; i < count; i++)
            {
                eqs[i] = new lmEQ.lmEQ(i, 0);
            }
            ResetEQs(eqs);
            return eqs;
        }

        /// <summary>
        /// Puts bands back to the defaults, in place (holders of the bands keep them).
        /// </summary>
        internal static void ResetEQs(lmEQ.lmEQ[] eqs)
        {
            for (int i = 0; i < eqs.Length; i++)
            {
                lmEQ.lmEQ eq = eqs[i];
                eq.type = lmEQ.lmEQType.Peaking;
                eq.freqIndex = lmEQ.lmEQBaseData.maxFreqIndex * (2 * i + 1) / (2 * eqs.Length);
                eq.gainIndex = lmEQ.lmEQBaseData.defaultGainIndex;
                eq.QIndex = lmEQ.lmEQBaseData.defaultQValueIndex;
                eq.SIndex = lmEQ.lmEQBaseData.defaultSValueIndex;
            }
        }
    }
}
