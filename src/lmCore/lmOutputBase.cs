/*
 * Holds the settings of one output channel as public fields, each with a property whose setter
 * stores the value and then passes one output control index to the base class's Changed. Each
 * output owns ten EQ bands and a high-pass and a low-pass filter point. The FilterPoints getter
 * copies the stored filter slider indices into those points on every read. The main, sur and AUX
 * outputs share this class and differ only by the module index given to the constructor. The two
 * subclasses add nothing of their own.
 */
using lmEQ;
using renbeRen.solvaTor;

namespace lmCore
{
    /// <summary>
    /// One output channel: mixer levels and phases, limiter, high-pass and low-pass filters and
    /// EQ bands. Filter frequencies are slider indices (see ParamLabelHelper's Output methods).
    /// </summary>
    public class lmOutputBase : lmModuleBase
    {
        /// <summary>
        /// Sizes _EQs, so EQCount and the valid range of currEQIndex follow from it.
        /// </summary>
        public const int BandCount = 10;

        /// <summary>
        /// The highest low-pass slider index; it reads "Off".
        /// </summary>
        public const short MaxLPFIndex = ParamLabelHelper.MaxOutputLpfFreqIndex;

        public short _musicLevel;
        public bool _musicLevelPhase = true;
        public short _micLevel;
        public bool _micLevelPhase = true;
        public short _echoLevel;
        public bool _echoLevelPhase = true;
        public short _reverbLevel;
        public bool _reverbLevelPhase = true;
        /// <summary>
        /// A new output starts with _al at 50; the other limiter values start at zero.
        /// </summary>
        public short _al = 50;
        public short _at;
        public short _rt;
        public short _lr;
        /// <summary>
        /// Limiter mode starts as Fast.
        /// </summary>
        public lmMode _lm = lmMode.Fast;
        /// <summary>
        /// High-pass slider index, used unchanged as the filter_freqs index in FilterPoints; it
        /// starts at the lowest position.
        /// </summary>
        public int _hpfFreq;
        /// <summary>
        /// Both Q values start at the library's default Q index, not a raw Q value.
        /// </summary>
        public int _hpfQ = lmEQBaseData.defaultFilterQIndex;
        public lmFMode _hpfType = lmFMode.Butterworth;
        /// <summary>
        /// Starts at the top slider position, so the low-pass is off until set; the short constant
        /// is widened to int.
        /// </summary>
        public int _lpfFreq = MaxLPFIndex;
        public int _lpfQ = lmEQBaseData.defaultFilterQIndex;
        public lmFMode _lpfType = lmFMode.Butterworth;
        public bool _isAutoMode;
        public bool _isPass;
        /// <summary>
        /// The selected band, kept in 0..EQCount-1 by callers, since the setter accepts any int.
        /// </summary>
        public int _currEQIndex;
        /// <summary>
        /// Built once; EQs returns this same array, so changes made through it act on the module's
        /// own bands.
        /// </summary>
        public readonly lmEQ.lmEQ[] _EQs = MakeEQs(BandCount);

        /// <summary>
        /// Reused on every FilterPoints read; the initial index 0 is always overwritten there.
        /// </summary>
        private readonly lmFilterPoint[] filterPoints =
        {
            new lmFilterPoint(lmFPointType.Highpass, 0),
            new lmFilterPoint(lmFPointType.Lowpass, 0),
        };

        /// <summary>
        /// The module index decides which output this instance stands for in Changed notifications.
        /// </summary>
        public lmOutputBase(lmModuleIndex moduleIndex) : base(moduleIndex)
        {
        }

        /// <summary>
        /// The low-pass slider index plus this is the index in filter_freqs.
        /// </summary>
        public short lpfIndexOffset
        {
            get { return ParamLabelHelper.OutputLpfFreqIndexOffset; }
        }

        /// <summary>
        /// [0] the high-pass point at hpfFreq, [1] the low-pass point at lpfFreq + lpfIndexOffset
        /// (taken from the stored values on each read).
        /// </summary>
        public lmFilterPoint[] FilterPoints
        {
            // Refreshes both points before returning the shared array, so a caller holding it sees
            // old indices until it reads again.
            get
            {
                this.filterPoints[0].EQ.freqIndex = this._hpfFreq;
                // For example, an lpfFreq of 20 with an offset of 4 would give freqIndex 24;
                // hpfFreq gets no offset.
                this.filterPoints[1].EQ.freqIndex = this._lpfFreq + this.lpfIndexOffset;
                return this.filterPoints;
            }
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

        /// <summary>
        /// Acts on this output's own ten bands through the base class helper.
        /// </summary>
        public void ResetEQs()
        {
            ResetEQsChanged(this._EQs);
        }

        /// <summary>
        /// Each setter calls Changed even when the value is unchanged.
        /// </summary>
        public short musicLevel
        {
            get { return this._musicLevel; }
            set
            {
                this._musicLevel = value;
                Changed(ModuleCtrlIndex.CtrlOutputMusicLevel);
            }
        }

        public bool musicLevelPhase
        {
            get { return this._musicLevelPhase; }
            set
            {
                this._musicLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlOutputMusicLevelPhase);
            }
        }

        public short micLevel
        {
            get { return this._micLevel; }
            set
            {
                this._micLevel = value;
                Changed(ModuleCtrlIndex.CtrlOutputMicLevel);
            }
        }

        public bool micLevelPhase
        {
            get { return this._micLevelPhase; }
            set
            {
                this._micLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlOutputMicLevelPhase);
            }
        }

        public short echoLevel
        {
            get { return this._echoLevel; }
            set
            {
                this._echoLevel = value;
                Changed(ModuleCtrlIndex.CtrlOutputEchoLevel);
            }
        }

        public bool echoLevelPhase
        {
            get { return this._echoLevelPhase; }
            set
            {
                this._echoLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlOutputEchoLevelPhase);
            }
        }

        public short reverbLevel
        {
            get { return this._reverbLevel; }
            set
            {
                this._reverbLevel = value;
                Changed(ModuleCtrlIndex.CtrlOutputReverbLevel);
            }
        }

        public bool reverbLevelPhase
        {
            get { return this._reverbLevelPhase; }
            set
            {
                this._reverbLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlOutputReverbLevelPhase);
            }
        }

        public short al
        {
            get { return this._al; }
            set
            {
                this._al = value;
                Changed(ModuleCtrlIndex.CtrlOutputAL);
            }
        }

        public short at
        {
            get { return this._at; }
            set
            {
                this._at = value;
                Changed(ModuleCtrlIndex.CtrlOutputAT);
            }
        }

        public short rt
        {
            get { return this._rt; }
            set
            {
                this._rt = value;
                Changed(ModuleCtrlIndex.CtrlOutputRT);
            }
        }

        public short lr
        {
            get { return this._lr; }
            set
            {
                this._lr = value;
                Changed(ModuleCtrlIndex.CtrlOutputLR);
            }
        }

        /// <summary>
        /// Limiter mode, the same lmMode type that ModeSelectEventArgs carries.
        /// </summary>
        public lmMode lm
        {
            get { return this._lm; }
            set
            {
                this._lm = value;
                Changed(ModuleCtrlIndex.CtrlOutputLM);
            }
        }

        public int hpfFreq
        {
            get { return this._hpfFreq; }
            set
            {
                this._hpfFreq = value;
                Changed(ModuleCtrlIndex.CtrlOutputHPFFreq);
            }
        }

        public int hpfQ
        {
            get { return this._hpfQ; }
            set
            {
                this._hpfQ = value;
                Changed(ModuleCtrlIndex.CtrlOutputHPFQ);
            }
        }

        public lmFMode hpfType
        {
            get { return this._hpfType; }
            set
            {
                this._hpfType = value;
                Changed(ModuleCtrlIndex.CtrlOutputHPFType);
            }
        }

        public int lpfFreq
        {
            get { return this._lpfFreq; }
            set
            {
                this._lpfFreq = value;
                Changed(ModuleCtrlIndex.CtrlOutputLPFFreq);
            }
        }

        public int lpfQ
        {
            get { return this._lpfQ; }
            set
            {
                this._lpfQ = value;
                Changed(ModuleCtrlIndex.CtrlOutputLPFQ);
            }
        }

        public lmFMode lpfType
        {
            get { return this._lpfType; }
            set
            {
                this._lpfType = value;
                Changed(ModuleCtrlIndex.CtrlOutputLPFType);
            }
        }

        public bool isAutoMode
        {
            get { return this._isAutoMode; }
            set
            {
                this._isAutoMode = value;
                Changed(ModuleCtrlIndex.CtrlOutputAutoMode);
            }
        }

        public bool isPass
        {
            get { return this._isPass; }
            set
            {
                this._isPass = value;
                Changed(ModuleCtrlIndex.CtrlOutputPass);
            }
        }
    }

    /// <summary>
    /// The main and the sur output.
    /// </summary>
    public class lmOutputModule : lmOutputBase
    {
        /// <summary>
        /// Passes moduleIndex through unchanged; all fields and behaviour come from lmOutputBase.
        /// </summary>
        public lmOutputModule(lmModuleIndex moduleIndex) : base(moduleIndex)
        {
        }
    }

    /// <summary>
    /// The AUX1 (sub) and AUX2 (center) outputs.
    /// </summary>
    public class lmAUXModule : lmOutputBase
    {
        /// <summary>
        /// Passes moduleIndex through unchanged, like lmOutputModule.
        /// </summary>
        public lmAUXModule(lmModuleIndex moduleIndex) : base(moduleIndex)
        {
        }
    }
}
