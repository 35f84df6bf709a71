using lmEQ;

namespace lmCore
{
    /// <summary>
    /// The microphones: feedback elimination, high-pass filter, compressor, and EQ groups of which
    /// one at a time is shown and edited (SwitchGroup walks them).
    /// </summary>
    public class lmMICModule : lmModuleBase
    {
        public const int GroupCount = 2;
        public const int BandCount = 15;

        public int _fbe;
        public int _hpf;
        /// <summary>
        /// Compressor threshold, attack, release and ratio, kept as slider indices.
        /// </summary>
        public int _al = 36;
        public int _at;
        public int _rt;
        public int _ratio;
        public bool _isPass;
        public int _currGroup;
        public int _currEQIndex;

        public readonly lmEQ.lmEQ[][] _groups;

        private readonly lmFilterPoint[] filterPoints = { new lmFilterPoint(lmFPointType.Highpass, 0) };

        public lmMICModule() : base(lmModuleIndex.MIC)
        {
            this._groups = new lmEQ.lmEQ[GroupCount][];
            for (int i = 0; i < GroupCount; i++)
            {
                this._groups[i] = MakeEQs(BandCount);
            }
        }

        /// <summary>
        /// The bands of the current group.
        /// </summary>
        public lmEQ.lmEQ[] EQs
        {
            get { return this._groups[this._currGroup]; }
        }

        public int EQCount
        {
            get { return this.EQs.Length; }
        }

        public override int currEQIndex
        {
            get { return this._currEQIndex; }
            set { this._currEQIndex = value; }
        }

        public int currGroup
        {
            get { return this._currGroup; }
            set
            {
                this._currGroup = value;
                Changed(ModuleCtrlIndex.CtrlMICGroup);
            }
        }

        /// <summary>
        /// Moves to the next EQ group, after the last back to the first. The selected band stays
        /// when the new group has it, else it goes back to the first band.
        /// </summary>
        public void SwitchGroup()
        {
            this.currGroup = (this._currGroup + 1) % GroupCount;
            if (this._currEQIndex >= this.EQCount)
            {
                this._currEQIndex = 0;
            }
        }

        /// <summary>
        /// [0] is the high-pass point at hpf (taken from the stored value on each read).
        /// </summary>
        public lmFilterPoint[] FilterPoints
        {
            get
            {
                this.filterPoints[0].EQ.freqIndex = this._hpf;
                return this.filterPoints;
            }
        }

        public int fbe
        {
            get { return this._fbe; }
            set
            {
                this._fbe = value;
                Changed(ModuleCtrlIndex.CtrlMICFbe);
            }
        }

        public int hpf
        {
            get { return this._hpf; }
            set
            {
                this._hpf = value;
                Changed(ModuleCtrlIndex.CtrlMICHPF);
            }
        }

        public int al
        {
            get { return this._al; }
            set
            {
                this._al = value;
                Changed(ModuleCtrlIndex.CtrlMICAL);
            }
        }

        public int at
        {
            get { return this._at; }
            set
            {
                this._at = value;
                Changed(ModuleCtrlIndex.CtrlMICAT);
            }
        }

        public int rt
        {
            get { return this._rt; }
            set
            {
                this._rt = value;
                Changed(ModuleCtrlIndex.CtrlMICRT);
            }
        }

        public int ratio
        {
            get { return this._ratio; }
            set
            {
                this._ratio = value;
                Changed(ModuleCtrlIndex.CtrlMICRatio);
            }
        }

        public bool isPass
        {
            get { return this._isPass; }
            set
            {
                this._isPass = value;
                Changed(ModuleCtrlIndex.CtrlMICPass);
            }
        }

        /// <summary>
        /// Puts the bands of the current group back to their defaults.
        /// </summary>
        public void Reset()
        {
            ResetEQsChanged(this.EQs);
        }
    }
}
