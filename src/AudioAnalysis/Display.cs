using System;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// What the graph shows of the analyser: the live curves of the last shown frame and the
    /// reference traces. Updated raises on the thread that changed it; the graph marshals.
    /// </summary>
    public class Display
    {
        public readonly object sync = new object();
        public ReferenceTrace refTrace = new ReferenceTrace();
        public SpectrumMap displayMap = SpectrumMap.DoubleCh;
        public FreqRespMap freqRespMap = FreqRespMap.AmpRespAndPhaseResp;
        /// <summary>
        /// True while the live curves belong to a running capture.
        /// </summary>
        public bool isLive = false;

        public RtaFrame frame = null;
        public DisplayCurve spectrumL = null;
        public DisplayCurve spectrumR = null;
        public DisplayCurve transferMag = null;
        public DisplayCurve transferPhase = null;

        public event EventHandler Updated;

        /// <summary>
        /// Rebuilds the live curves from the frame (null keeps the last one) and the graphic data
        /// of every valid trace of a shown group that is flagged or has none.
        /// </summary>
        public void Build(RtaFrame newFrame, int scaleIndex, float magOffset)
        {
            lock (this.sync)
            {
                if (newFrame != null)
                {
                    this.frame = newFrame;
                }
                if (this.frame != null)
                {
                    this.spectrumL = Rta.MapSpectrum(this.frame, AudioChannel.LeftCh, scaleIndex);
                    this.spectrumR = Rta.MapSpectrum(this.frame, AudioChannel.RightCh, scaleIndex);
                    Rta.MapTransfer(this.frame, scaleIndex, magOffset, out this.transferMag, out this.transferPhase);
                }
                BuildGroups(this.refTrace.spGroups, RTAMode.Spectrum, scaleIndex);
                BuildGroups(this.refTrace.tfGroups, RTAMode.Transfer, scaleIndex);
            }
        }

        private static void BuildGroups(RefTraceGroup[] groups, RTAMode mode, int scaleIndex)
        {
            foreach (RefTraceGroup g in groups)
            {
                if (!g.CurrTraceIsValid)
                {
                    g.ClearGraphicData();
                    g.isNeedToUpdate = false;
                    continue;
                }
                if (!g.isShow || (!g.isNeedToUpdate && g.graphic != null))
                {
                    continue;
                }
                Trace t = g.GetCurrTrace();
                if (mode == RTAMode.Spectrum)
                {
                    g.graphic = Rta.MapSpectrum(t.frame, t.channel, scaleIndex);
                    g.graphicPhase = null;
                }
                else
                {
                    Rta.MapTransfer(t.frame, scaleIndex, t.magOffset, out g.graphic, out g.graphicPhase);
                }
                g.isNeedToUpdate = false;
            }
        }

        public void RaiseUpdated()
        {
            EventHandler handler = Updated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
