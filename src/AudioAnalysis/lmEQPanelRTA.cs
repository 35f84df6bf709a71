/*
 * Draws the analyser's live data on the EQ graph in the two RTA modes and keeps the graph
 * repainting as that data changes. BindRTADisplay subscribes to a Display's Updated event, and
 * RTADisplayUpdated turns those off-thread events into queued Invalidate calls, whose paints reach
 * PaintRTA. PaintRTA picks the value range from the mode and the display's response map and draws
 * the grid through PaintRTAGrid. Holding the display's sync lock, it then gathers the reference
 * and live curves. After releasing the lock it draws each curve through PaintRTACurve, which maps
 * points with FreqToX and RTAValueToY inside the plot clip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using renbeRen.AudioAnalysis;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The analyser's views of the EQ graph: RTA_SPECTRUM draws the live spectrum (left, right
    /// or both channels, as the spectrum map says) in dBFS, RTA_TRANSFER the transfer magnitude
    /// in dB and/or its phase in degrees; both draw the shown reference traces in their group's
    /// colour, on the graph's log frequency axis.
    /// </summary>
    public partial class lmEQPanel
    {
        /// <summary>
        /// Fixed value ranges: the spectrum axis spans 120 dB below full scale and the transfer
        /// axis ±36 dB. With six grid steps these give 20 dB and 12 dB per line.
        /// </summary>
        private const double SpectrumMinDb = -120;
        private const double SpectrumMaxDb = 0;
        private const double TransferMinDb = -36;
        private const double TransferMaxDb = 36;

        /// <summary>
        /// Live-curve colours. leftChColor is also used for the live transfer magnitude, and
        /// phaseColor for the live transfer phase.
        /// </summary>
        private static readonly Color leftChColor = Color.FromArgb(90, 220, 110);
        private static readonly Color rightChColor = Color.FromArgb(80, 160, 250);
        private static readonly Color phaseColor = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// The display drawn in the RTA modes. It stays null until BindRTADisplay is called, and
        /// while it is null PaintRTA draws only the grid.
        /// </summary>
        private renbeRen.AudioAnalysis.Display rtaDisplay = null;
        /// <summary>
        /// Set when a repaint has been queued and cleared when that repaint runs on the UI thread.
        /// It is volatile because both the capture thread and the UI thread read and write it.
        /// </summary>
        private volatile bool rtaInvalidatePending = false;

        /// <summary>
        /// Draws this analyser display in the RTA modes and repaints when it is updated.
        /// </summary>
        public void BindRTADisplay(renbeRen.AudioAnalysis.Display display)
        {
            // Unhooks the previous display so it no longer queues repaints. The new display must
            // not be null, since its event is subscribed unconditionally.
            if (this.rtaDisplay != null)
            {
                this.rtaDisplay.Updated -= this.RTADisplayUpdated;
            }
            this.rtaDisplay = display;
            display.Updated += this.RTADisplayUpdated;
        }

        /// <summary>
        /// Updates come from the capture thread; at most one repaint is queued at a time.
        /// </summary>
        private void RTADisplayUpdated(object sender, EventArgs e)
        {
            // Nothing is queued in EQ mode, or before the window handle exists, because
            // BeginInvoke needs one. Nothing is queued while a repaint is still pending, so a
            // burst of updates collapses into one Invalidate.
            if (this._displayMode == DisplayMode.EQ || !this.IsHandleCreated || this.rtaInvalidatePending)
            {
                return;
            }
            this.rtaInvalidatePending = true;
            try
            {
                // The flag is cleared inside the queued call, before Invalidate, so the next
                // update after this repaint can queue another.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    this.rtaInvalidatePending = false;
                    this.Invalidate();
                }));
            }
            catch (InvalidOperationException)
            {
                // BeginInvoke throws this when the handle is gone by the time of the call. The
                // flag is cleared so later updates are not blocked for good.
                this.rtaInvalidatePending = false;
            }
        }

        partial void PaintRTA(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            renbeRen.AudioAnalysis.Display d = this.rtaDisplay;
            bool spectrum = this._displayMode == DisplayMode.RTA_SPECTRUM;
            // With no display bound, transfer mode behaves as if both magnitude and phase were
            // selected.
            FreqRespMap respMap = d == null ? FreqRespMap.AmpRespAndPhaseResp : d.freqRespMap;
            // Spectrum always shows magnitude only. Transfer shows magnitude unless the map is
            // PhaseResp, and phase unless it is AmpResp, so any other map shows both.
            bool showMag = spectrum || respMap != FreqRespMap.PhaseResp;
            bool showPhase = !spectrum && respMap != FreqRespMap.AmpResp;
            // Phase-only transfer uses -180..180 for the value axis. When both are shown, the left
            // axis stays at ±36 dB and the phase scale is labelled on the right.
            double min = spectrum ? SpectrumMinDb : (showMag ? TransferMinDb : -180);
            double max = spectrum ? SpectrumMaxDb : (showMag ? TransferMaxDb : 180);
            this.PaintRTAGrid(g, min, max, showMag && showPhase);
            if (d == null)
            {
                return;
            }

            List<KeyValuePair<DisplayCurve, Color>> mags = new List<KeyValuePair<DisplayCurve, Color>>();
            List<KeyValuePair<DisplayCurve, Color>> phases = new List<KeyValuePair<DisplayCurve, Color>>();
            lock (d.sync)
            {
                if (d.refTrace.isShowRefTrace)
                {
                    // Spectrum and transfer keep separate reference groups. A group is drawn only
                    // if it is shown, has a valid current trace and has a magnitude curve.
                    foreach (RefTraceGroup group in spectrum ? d.refTrace.spGroups : d.refTrace.tfGroups)
                    {
                        if (group.isShow && group.CurrTraceIsValid && group.graphic != null)
                        {
                            Color c = TraceGroup.GroupColor(group.groupNum);
                            mags.Add(new KeyValuePair<DisplayCurve, Color>(group.graphic, c));
                            // The reference phase uses the group colour at alpha 150. A null
                            // graphicPhase is skipped later by PaintRTACurve.
                            phases.Add(new KeyValuePair<DisplayCurve, Color>(group.graphicPhase, Color.FromArgb(150, c)));
                        }
                    }
                }
                // Live curves are added after the references, so they are drawn over them. The
                // display map picks the channels, and any value other than a single channel draws
                // both.
                if (d.isLive && spectrum)
                {
                    if (d.displayMap != SpectrumMap.RightCh)
                    {
                        mags.Add(new KeyValuePair<DisplayCurve, Color>(d.spectrumL, leftChColor));
                    }
                    if (d.displayMap != SpectrumMap.LeftCh)
                    {
                        mags.Add(new KeyValuePair<DisplayCurve, Color>(d.spectrumR, rightChColor));
                    }
                }
                else if (d.isLive)
                {
                    mags.Add(new KeyValuePair<DisplayCurve, Color>(d.transferMag, leftChColor));
                    phases.Add(new KeyValuePair<DisplayCurve, Color>(d.transferPhase, phaseColor));
                }
            }

            // Curves are clipped to the plot, because RTAValueToY lets out-of-range values run up
            // to 3 units past its edges. The caller's clip is restored afterwards.
            Region oldClip = g.Clip;
            g.SetClip(this.PlotRect);
            // Phase is drawn first so magnitude curves lie over it. Phase always maps onto
            // -180..180, whatever the value axis range.
            if (showPhase)
            {
                foreach (KeyValuePair<DisplayCurve, Color> p in phases)
                {
                    this.PaintRTACurve(g, p.Key, p.Value, -180, 180);
                }
            }
            if (showMag)
            {
                foreach (KeyValuePair<DisplayCurve, Color> p in mags)
                {
                    this.PaintRTACurve(g, p.Key, p.Value, min, max);
                }
            }
            g.Clip = oldClip;
        }

        private float RTAValueToY(double v, double min, double max)
        {
            Rectangle plot = this.PlotRect;
            // Clamping to 3 units beyond the range keeps far-off values near the plot, while still
            // placing them outside it for the clip to hide. Example: with range -120..0, v = -60
            // gives Top + 60/120 × Height, the plot's middle. v = -200 becomes -123 and lands
            // 3/120 of the height below the bottom.
            v = Math.Max(min - 3, Math.Min(max + 3, v));
            return (float)(plot.Top + (max - v) / (max - min) * plot.Height);
        }

        /// <summary>
        /// Draws a curve; NaN values break it into separate runs.
        /// </summary>
        private void PaintRTACurve(Graphics g, DisplayCurve curve, Color color, double min, double max)
        {
            if (curve == null)
            {
                return;
            }
            // The loop runs one step past the end so the last run is flushed, and value must be at
            // least as long as freq. A run of a single point is dropped, because DrawLines needs
            // two. Example: values 1, NaN, 2, 3 drop the lone first point at i = 1 and draw the
            // last two at i = 4.
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(color, 1.5f))
            {
                for (int i = 0; i <= curve.freq.Length; i++)
                {
                    bool end = i == curve.freq.Length || float.IsNaN(curve.value[i]);
                    if (!end)
                    {
                        run.Add(new PointF(this.FreqToX(curve.freq[i]), this.RTAValueToY(curve.value[i], min, max)));
                        continue;
                    }
                    if (run.Count > 1)
                    {
                        g.DrawLines(pen, run.ToArray());
                    }
                    run.Clear();
                }
            }
        }

        /// <summary>
        /// Frequency grid as in the EQ view; the value axis on the left, and the phase axis on
        /// the right when magnitude and phase are drawn together.
        /// </summary>
        private void PaintRTAGrid(Graphics g, double min, double max, bool phaseAxis)
        {
            Rectangle plot = this.PlotRect;
            using (Pen gridPen = new Pen(gridColor))
            using (Pen axisPen = new Pen(axisColor))
            using (Brush textBrush = new SolidBrush(textColor))
            using (StringFormat sf = new StringFormat())
            {
                this.PaintFreqGrid(g, gridPen, textBrush);
                sf.LineAlignment = StringAlignment.Center;
                // Six equal steps give seven lines: -36, -24, …, 36 for transfer and -120, -100,
                // …, 0 for spectrum. The line at exactly 0 uses the axis pen.
                double step = (max - min) / 6;
                for (int i = 0; i <= 6; i++)
                {
                    double v = min + i * step;
                    float y = this.RTAValueToY(v, min, max);
                    g.DrawLine(v == 0 ? axisPen : gridPen, plot.Left, y, plot.Right, y);
                    sf.Alignment = StringAlignment.Far;
                    g.DrawString(v.ToString("0"), this.Font, textBrush, plot.Left - 4, y, sf);
                    // Phase labels run from -180° on the bottom line to 180° on the top, 60° per
                    // line. This matches the -180..180 mapping used for phase curves.
                    if (phaseAxis)
                    {
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString((-180 + i * 60).ToString("0") + "°", this.Font, textBrush, plot.Right - 2, y, sf);
                    }
                }
                // The outline is drawn last so it lies over the ends of the grid lines.
                g.DrawRectangle(axisPen, plot);
            }
        }
    }
}
