using System;
using System.Collections.Generic;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// A stored curve: a copy of the analysed frame it was captured from, so it can be drawn on
    /// any scale later.
    /// </summary>
    public class Trace
    {
        public bool isValid = false;
        public string comment = string.Empty;
        public RtaFrame frame = null;
        public AudioChannel channel = AudioChannel.LeftCh;
        public float magOffset = 0;

        public void Clear()
        {
            this.isValid = false;
            this.comment = string.Empty;
            this.frame = null;
        }
    }

    /// <summary>
    /// One reference-trace group (A..E): a few slots, the current one of which is drawn while
    /// the group is shown.
    /// </summary>
    public class RefTraceGroup
    {
        public const int TraceCount = 4;

        public RefTraceGroupNum groupNum;
        public bool isShow = false;
        /// <summary>
        /// Set when the graphic data must be rebuilt from the trace at the next display pass.
        /// </summary>
        public bool isNeedToUpdate = false;
        private int _currIndex = 0;
        private Trace[] traces = new Trace[TraceCount];

        /// <summary>
        /// What the graph draws: the spectrum (or transfer magnitude) and the transfer phase.
        /// </summary>
        public DisplayCurve graphic = null;
        public DisplayCurve graphicPhase = null;

        public RefTraceGroup(RefTraceGroupNum gn)
        {
            this.groupNum = gn;
            for (int i = 0; i < TraceCount; i++)
            {
                this.traces[i] = new Trace();
            }
        }

        public int currIndex
        {
            get { return this._currIndex; }
            set { this._currIndex = Math.Min(Math.Max(value, 0), TraceCount - 1); }
        }

        public Trace GetTrace(int index)
        {
            return this.traces[index];
        }

        public Trace GetCurrTrace()
        {
            return this.traces[this._currIndex];
        }

        public bool CurrTraceIsValid
        {
            get { return GetCurrTrace().isValid; }
        }

        public void ClearGraphicData()
        {
            this.graphic = null;
            this.graphicPhase = null;
        }
    }

    public class RefTraceBase
    {
        public static readonly RefTraceGroupNum[] all_group =
        {
            RefTraceGroupNum.GroupA, RefTraceGroupNum.GroupB, RefTraceGroupNum.GroupC,
            RefTraceGroupNum.GroupD, RefTraceGroupNum.GroupE,
        };
    }

    /// <summary>
    /// The reference traces: five spectrum groups and five transfer groups. The analyser mode
    /// picks which five the window and the graph use.
    /// </summary>
    public class ReferenceTrace : RefTraceBase
    {
        public RefTraceGroup[] spGroups = new RefTraceGroup[all_group.Length];
        public RefTraceGroup[] tfGroups = new RefTraceGroup[all_group.Length];
        public RTAMode rtaMode = RTAMode.Spectrum;
        public bool isShowRefTrace = false;
        private RefTraceGroupNum spCurrGroup = RefTraceGroupNum.GroupA;
        private RefTraceGroupNum tfCurrGroup = RefTraceGroupNum.GroupA;

        public ReferenceTrace()
        {
            for (int i = 0; i < all_group.Length; i++)
            {
                this.spGroups[i] = new RefTraceGroup(all_group[i]);
                this.tfGroups[i] = new RefTraceGroup(all_group[i]);
            }
        }

        public bool _isShowSpectrum
        {
            get { return this.isShowRefTrace && this.rtaMode == RTAMode.Spectrum; }
        }

        public RefTraceGroup[] currGroups
        {
            get { return this.rtaMode == RTAMode.Spectrum ? this.spGroups : this.tfGroups; }
        }

        public RefTraceGroupNum CurrGroup
        {
            get { return this.rtaMode == RTAMode.Spectrum ? this.spCurrGroup : this.tfCurrGroup; }
            set
            {
                if (this.rtaMode == RTAMode.Spectrum)
                {
                    this.spCurrGroup = value;
                }
                else
                {
                    this.tfCurrGroup = value;
                }
            }
        }

        public RefTraceGroup GetGroup(RefTraceGroupNum gn)
        {
            return this.currGroups[(int)gn];
        }

        public RefTraceGroup GetCurrGroup()
        {
            return GetGroup(this.CurrGroup);
        }
    }
}
