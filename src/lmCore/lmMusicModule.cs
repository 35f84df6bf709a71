using lmEQ;

namespace lmCore
{
    /// <summary>
    /// Background music: its high-pass filter, and one EQ set for each work select (Sing, Disco).
    /// </summary>
    public class lmMusicModule : lmModuleBase
    {
        public const int BandCount = 9;

        public int _hpfFreq;
        public lmWorkMode _workMode = lmWorkMode.Manual;
        public lmWorkSelect _workSelect = lmWorkSelect.Sing;
        public bool _isPass;
        public int _currEQIndex;

        public readonly lmEQ.lmEQ[] _singEQs = MakeEQs(BandCount);
        public readonly lmEQ.lmEQ[] _discoEQs = MakeEQs(BandCount);

        private readonly lmFilterPoint[] filterPoints = { new lmFilterPoint(lmFPointType.Highpass, 0) };

        public lmMusicModule() : base(lmModuleIndex.Music)
        {
        }

        public int hpfFreq
        {
            get { return this._hpfFreq; }
            set
            {
                this._hpfFreq = value;
                Changed(ModuleCtrlIndex.CtrlMusicHPF);
            }
        }

        /// <summary>
        /// [0] is the high-pass point at hpfFreq (taken from the stored value on each read).
        /// </summary>
        public lmFilterPoint[] FilterPoints
        {
            get
            {
                this.filterPoints[0].EQ.freqIndex = this._hpfFreq;
                return this.filterPoints;
            }
        }

        public lmWorkMode workMode
        {
            get { return this._workMode; }
            set
            {
                this._workMode = value;
                Changed(ModuleCtrlIndex.CtrlMusicWorkMode);
            }
        }

        /// <summary>
        /// A new work selection changes the EQ set that EQs, EQCount and currEQIndex refer to.
        /// </summary>
        public lmWorkSelect workSelect
        {
            get { return this._workSelect; }
            set
            {
                this._workSelect = value;
                Changed(ModuleCtrlIndex.CtrlMusicWorkSelect);
            }
        }

        public bool isAuto
        {
            get { return this._workMode == lmWorkMode.Auto; }
        }

        public bool isPass
        {
            get { return this._isPass; }
            set
            {
                this._isPass = value;
                Changed(ModuleCtrlIndex.CtrlMusicPass);
            }
        }

        /// <summary>
        /// The EQ set of the current work select.
        /// </summary>
        public lmEQ.lmEQ[] EQs
        {
            get { return this._workSelect == lmWorkSelect.Disco ? this._discoEQs : this._singEQs; }
        }

        public int EQCount
        {
            get { return this.EQs.Length; }
        }

        /// <summary>
        /// The selected band of the current EQ set.
        /// </summary>
        public override int currEQIndex
        {
            get { return this._currEQIndex < this.EQCount ? this._currEQIndex : 0; }
            set { this._currEQIndex = value; }
        }

        /// <summary>
        /// Puts the bands of the current EQ set back to their defaults.
        /// </summary>
        public void Reset()
        {
            ResetEQsChanged(this.EQs);
        }
    }

    /// <summary>
    /// The music's dynamic EQ.
    /// </summary>
    public class lmMusicDEQModule : lmModuleBase
    {
        public const int BandCount = 4;

        public bool _isPass;
        public int _currEQIndex;
        public lmDEQControlMode _controlMode = lmDEQControlMode.Off;
        public lmEQControlMode _eqControlMode = lmEQControlMode.Linkage;
        public short _dr;
        public short _rt;

        public readonly lmEQ.lmEQ[] _EQs = MakeEQs(BandCount);

        public lmMusicDEQModule() : base(lmModuleIndex.MusicDEQ)
        {
        }

        public lmEQ.lmEQ[] EQs
        {
            get { return this._EQs; }
        }

        public int EQCount
        {
            get { return this._EQs.Length; }
        }

        public override int currEQIndex
        {
            get { return this._currEQIndex; }
            set { this._currEQIndex = value; }
        }

        public bool isPass
        {
            get { return this._isPass; }
            set
            {
                this._isPass = value;
                Changed(ModuleCtrlIndex.CtrlDEQPass);
            }
        }

        public lmDEQControlMode controlMode
        {
            get { return this._controlMode; }
            set
            {
                this._controlMode = value;
                Changed(ModuleCtrlIndex.CtrlDEQControlMode);
            }
        }

        public lmEQControlMode eqControlMode
        {
            get { return this._eqControlMode; }
            set
            {
                this._eqControlMode = value;
                Changed(ModuleCtrlIndex.CtrlDEQLinkage);
            }
        }

        /// <summary>
        /// Index into lmUtility.lmDRValues.
        /// </summary>
        public short dr
        {
            get { return this._dr; }
            set
            {
                this._dr = value;
                Changed(ModuleCtrlIndex.CtrlDEQDR);
            }
        }

        /// <summary>
        /// Index into lmUtility.lmRTValues.
        /// </summary>
        public short rt
        {
            get { return this._rt; }
            set
            {
                this._rt = value;
                Changed(ModuleCtrlIndex.CtrlDEQRT);
            }
        }

        public void Reset()
        {
            ResetEQsChanged(this._EQs);
        }
    }
}
