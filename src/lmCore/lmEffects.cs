/*
 * Holds the echo and reverb effect settings as public fields, each with a property whose setter
 * stores the value and then passes one control index to the base class's Changed. The echo effect
 * also owns five EQ bands made by MakeEQs, plus a high-pass and a low-pass filter point. Those two
 * points are not kept in step when the filters are set; the FilterPoints getter copies the stored
 * slider indices into them each time it is read. Writing a public field directly skips the Changed
 * call, so code that needs the notification must go through the property.
 */
using lmEQ;
using renbeRen.solvaTor;

namespace lmCore
{
    /// <summary>
    /// The echo effect: levels, filters, delays and its EQ bands. Filter values are slider indices (see ParamLabelHelper's Effect methods).
    /// </summary>
    public class lmEchoEffect : lmModuleBase
    {
        /// <summary>
        /// Backing fields are public so they can be filled without notification; only the
        /// properties below call Changed.
        /// </summary>
        public bool _isPass;
        public short _echoLevel;
        /// <summary>
        /// Both phase flags start true, and so do all the other phase fields in these modules.
        /// </summary>
        public bool _echoLevelPhase = true;
        public short _directLevel;
        public bool _directLevelPhase = true;
        /// <summary>
        /// The high-pass slider index is used unchanged as the filter_freqs index in FilterPoints;
        /// only the low-pass index gets an offset.
        /// </summary>
        public int _echoHPF;
        /// <summary>
        /// A new echo starts with its low-pass at the top slider position, so it is off until set.
        /// </summary>
        public short _echoLPF = MaxLPFIndex;
        public short _echoPreDelay;
        /// <summary>
        /// Starting slider values for a new echo, in the same units the matching setters take.
        /// </summary>
        public short _echoDelayTime = 100;
        public short _echoRepeat = 45;
        public short _echoRChPreDelay;
        public short _echoRChDelayTime = 50;

        /// <summary>
        /// Sizes _EQs, so BandCount and the valid range of currEQIndex follow from it.
        /// </summary>
        public const int EchoBandCount = 5;

        /// <summary>
        /// The highest low-pass slider index; it reads "Off".
        /// </summary>
        public const short MaxLPFIndex = ParamLabelHelper.MaxEffectLpfFreqIndex;

        /// <summary>
        /// The selected band; callers keep it within 0..BandCount-1, since neither the field nor
        /// the setter checks it.
        /// </summary>
        public int _currEQIndex;
        /// <summary>
        /// Built once when the object is made; the reference is readonly but the bands in it can
        /// change, and EQs hands out this same array.
        /// </summary>
        public readonly lmEQ.lmEQ[] _EQs = MakeEQs(EchoBandCount);

        /// <summary>
        /// Both points start at index 0, which is overwritten on every FilterPoints read; the array
        /// and its points are reused, never recreated.
        /// </summary>
        private readonly lmFilterPoint[] filterPoints =
        {
            new lmFilterPoint(lmFPointType.Highpass, 0),
            new lmFilterPoint(lmFPointType.Lowpass, 0),
        };

        /// <summary>
        /// Tags this module as the echo so the base class can tell its Changed calls apart.
        /// </summary>
        public lmEchoEffect() : base(lmModuleIndex.Echo)
        {
        }

        /// <summary>
        /// [0] the high-pass point at echoHPF, [1] the low-pass point at echoLPF + lpfIndexOffset
        /// (taken from the stored values on each read).
        /// </summary>
        public lmFilterPoint[] FilterPoints
        {
            // Refreshes both points before returning the shared array, so a caller holding it sees
            // stale indices until the next read.
            get
            {
                this.filterPoints[0].EQ.freqIndex = this._echoHPF;
                // For example, if _echoLPF were 10 and the offset 5, point [1] would get freqIndex
                // 15; the sum is done in int, so it can't overflow a short.
                this.filterPoints[1].EQ.freqIndex = this._echoLPF + this.lpfIndexOffset;
                return this.filterPoints;
            }
        }

        /// <summary>
        /// The low-pass slider index plus this is the index in filter_freqs.
        /// </summary>
        public short lpfIndexOffset
        {
            // Read from ParamLabelHelper on each call, so it always matches the effect labels.
            get { return ParamLabelHelper.EffectLpfFreqIndexOffset; }
        }

        /// <summary>
        /// Always EchoBandCount, because _EQs is never replaced.
        /// </summary>
        public int BandCount
        {
            get { return this._EQs.Length; }
        }

        public lmEQ.lmEQ[] EQs
        {
            get { return this._EQs; }
        }

        /// <summary>
        /// Stores any value as given, with no check against BandCount.
        /// </summary>
        public override int currEQIndex
        {
            get { return this._currEQIndex; }
            set { this._currEQIndex = value; }
        }

        public void ResetEQs()
        {
            // Acts on this module's own five bands through the base class helper.
            ResetEQsChanged(this._EQs);
        }

        public bool isPass
        {
            get { return this._isPass; }
            // Changed is called on every set, even when the new value equals the old one; every
            // setter in both classes works this way.
            set
            {
                this._isPass = value;
                Changed(ModuleCtrlIndex.CtrlEchoPass);
            }
        }

        public short echoLevel
        {
            get { return this._echoLevel; }
            set
            {
                this._echoLevel = value;
                Changed(ModuleCtrlIndex.CtrlEchoLevel);
            }
        }

        public bool echoLevelPhase
        {
            get { return this._echoLevelPhase; }
            set
            {
                this._echoLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlEchoLevelPhase);
            }
        }

        public short directLevel
        {
            get { return this._directLevel; }
            set
            {
                this._directLevel = value;
                Changed(ModuleCtrlIndex.CtrlEchoDirectLevel);
            }
        }

        public bool directLevelPhase
        {
            get { return this._directLevelPhase; }
            set
            {
                this._directLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlEchoDirectLevelPhase);
            }
        }

        public int echoHPF
        {
            get { return this._echoHPF; }
            set
            {
                this._echoHPF = value;
                Changed(ModuleCtrlIndex.CtrlEchoHPF);
            }
        }

        public short echoLPF
        {
            get { return this._echoLPF; }
            set
            {
                this._echoLPF = value;
                Changed(ModuleCtrlIndex.CtrlEchoLPF);
            }
        }

        public short echoPreDelay
        {
            get { return this._echoPreDelay; }
            set
            {
                this._echoPreDelay = value;
                Changed(ModuleCtrlIndex.CtrlEchoPreDelay);
            }
        }

        public short echoDelayTime
        {
            get { return this._echoDelayTime; }
            set
            {
                this._echoDelayTime = value;
                Changed(ModuleCtrlIndex.CtrlEchoDelayTime);
            }
        }

        public short echoRepeat
        {
            get { return this._echoRepeat; }
            set
            {
                this._echoRepeat = value;
                Changed(ModuleCtrlIndex.CtrlEchoRepeat);
            }
        }

        public short echoRChPreDelay
        {
            get { return this._echoRChPreDelay; }
            set
            {
                this._echoRChPreDelay = value;
                Changed(ModuleCtrlIndex.CtrlEchoRChPreDelay);
            }
        }

        public short echoRChDelayTime
        {
            get { return this._echoRChDelayTime; }
            set
            {
                this._echoRChDelayTime = value;
                Changed(ModuleCtrlIndex.CtrlEchoRChDelayTime);
            }
        }
    }

    /// <summary>
    /// The reverb effect: levels, the MIC and music filters, pre-delay, time and damping.
    /// </summary>
    public class lmReverbEffect : lmModuleBase
    {
        /// <summary>
        /// Reverb has no EQ bands or filter points, only these levels, filters and timing values.
        /// </summary>
        public short _reverbMicLevel;
        public bool _reverbMicLevelPhase = true;
        public short _directMicLevel;
        public bool _directMicLevelPhase = true;
        public short _reverbMusicLevel;
        public bool _reverbMusicLevelPhase = true;
        public short _reverbMicHPF;
        /// <summary>
        /// Both reverb low-passes start at the echo's top slider index, so they start off and share
        /// the effect low-pass range.
        /// </summary>
        public short _reverbMicLPF = lmEchoEffect.MaxLPFIndex;
        public short _reverbMusicHPF;
        public short _reverbMusicLPF = lmEchoEffect.MaxLPFIndex;
        public short _reverbPreDelay;
        /// <summary>
        /// Starting reverb time slider value; the other timing and damping values start at zero.
        /// </summary>
        public short _reverbTime = 32;
        public short _reverbBassDamp;
        public short _reverbTrebleDamp;

        /// <summary>
        /// Tags this module as the reverb for the base class.
        /// </summary>
        public lmReverbEffect() : base(lmModuleIndex.Reverb)
        {
        }

        public short reverbMicLevel
        {
            get { return this._reverbMicLevel; }
            set
            {
                this._reverbMicLevel = value;
                Changed(ModuleCtrlIndex.CtrlReverbMicLevel);
            }
        }

        public bool reverbMicLevelPhase
        {
            get { return this._reverbMicLevelPhase; }
            set
            {
                this._reverbMicLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlReverbMicLevelPhase);
            }
        }

        public short directMicLevel
        {
            get { return this._directMicLevel; }
            set
            {
                this._directMicLevel = value;
                Changed(ModuleCtrlIndex.CtrlReverbDirectMicLevel);
            }
        }

        public bool directMicLevelPhase
        {
            get { return this._directMicLevelPhase; }
            set
            {
                this._directMicLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlReverbDirectMicLevelPhase);
            }
        }

        public short reverbMusicLevel
        {
            get { return this._reverbMusicLevel; }
            set
            {
                this._reverbMusicLevel = value;
                Changed(ModuleCtrlIndex.CtrlReverbMusicLevel);
            }
        }

        public bool reverbMusicLevelPhase
        {
            get { return this._reverbMusicLevelPhase; }
            set
            {
                this._reverbMusicLevelPhase = value;
                Changed(ModuleCtrlIndex.CtrlReverbMusicLevelPhase);
            }
        }

        public short reverbMicHPF
        {
            get { return this._reverbMicHPF; }
            set
            {
                this._reverbMicHPF = value;
                Changed(ModuleCtrlIndex.CtrlReverbMicHPF);
            }
        }

        public short reverbMicLPF
        {
            get { return this._reverbMicLPF; }
            set
            {
                this._reverbMicLPF = value;
                Changed(ModuleCtrlIndex.CtrlReverbMicLPF);
            }
        }

        public short reverbMusicHPF
        {
            get { return this._reverbMusicHPF; }
            set
            {
                this._reverbMusicHPF = value;
                Changed(ModuleCtrlIndex.CtrlReverbMusicHPF);
            }
        }

        public short reverbMusicLPF
        {
            get { return this._reverbMusicLPF; }
            set
            {
                this._reverbMusicLPF = value;
                Changed(ModuleCtrlIndex.CtrlReverbMusicLPF);
            }
        }

        public short reverbPreDelay
        {
            get { return this._reverbPreDelay; }
            set
            {
                this._reverbPreDelay = value;
                Changed(ModuleCtrlIndex.CtrlReverbPreDelay);
            }
        }

        public short reverbTime
        {
            get { return this._reverbTime; }
            set
            {
                this._reverbTime = value;
                Changed(ModuleCtrlIndex.CtrlReverbTime);
            }
        }

        public short reverbBassDamp
        {
            get { return this._reverbBassDamp; }
            set
            {
                this._reverbBassDamp = value;
                Changed(ModuleCtrlIndex.CtrlReverbBassDamp);
            }
        }

        public short reverbTrebleDamp
        {
            get { return this._reverbTrebleDamp; }
            set
            {
                this._reverbTrebleDamp = value;
                Changed(ModuleCtrlIndex.CtrlReverbTrebleDamp);
            }
        }
    }
}
