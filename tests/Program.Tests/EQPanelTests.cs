/*
 * Checks lmEQPanel's response curve and mouse handling through TestPanel, a subclass that exposes
 * its protected handlers and conversions. Tests bind a module, read the summed dB at chosen
 * frequencies, paint to an off-screen bitmap in several states, and simulate drags from a filter
 * point's location to an x computed from a frequency. Handlers are registered through
 * RegisterFilterChangeEventHandler; the last test wires lmOutputFilters to the panel to check how
 * a dragged low-pass index is stored in the module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmEQ;
using lmUtility;
using renbeRen.solvaTor;
using Xunit;

namespace Program.Tests
{
    public class EQPanelTests
    {
        /// <summary>
        /// Reaches the panel's mouse and paint handlers as Windows would call them.
        /// </summary>
        private class TestPanel : lmEQPanel
        {
            /// <summary>
            /// Presses at the point, makes one move to toX at the same y, then releases, which
            /// gives a purely horizontal drag; coordinates are cut to int, so tests compute
            /// expected indices from (int)toX.
            /// </summary>
            public void Drag(PointF from, float toX)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, (int)toX, (int)from.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, (int)toX, (int)from.Y, 0));
            }

            public void PaintTo(Graphics g)
            {
                OnPaint(new PaintEventArgs(g, this.ClientRectangle));
            }

            public double Db(double freq) { return TotalDb(freq); }
            public float X(double freq) { return FreqToX(freq); }
            public double Freq(float x) { return XToFreq(x); }
            public PointF FilterAt(int index) { return FilterPointLocation(index); }
            public int ActiveFilterIndex { get { return activeFilterIndex; } }
        }

        [Fact]
        public void PeakingBandReachesItsGainAtTheCentreAndZeroFarAway()
        {
            var music = new lmMusicModule();
            lmEQ.lmEQ eq = music.EQs[4];
            eq.gainIndex = lmEQData.CalcGainIndex(9f);
            var panel = new TestPanel { Size = new Size(800, 300) };
            panel.BindingMusicModule(music);

            // A 9 dB peaking band must sum to 9 dB, to two decimals, at its own centre and to
            // about 0 dB at 20 Hz and 20 kHz.
            Assert.Equal(9.0, panel.Db(eq.freq), 2);
            Assert.InRange(panel.Db(20), -0.1, 0.1);
            Assert.InRange(panel.Db(20000), -0.1, 0.1);

            // EQ pass leaves the bands out of the sum.
            panel.isEQPass = true;
            Assert.Equal(0.0, panel.Db(eq.freq), 2);

            // The graph draws with a band and a filter selected, in pass and in auto mode.
            panel.ActiveEQ(4);
            // Painting is checked only for running without an exception, with a band and then a
            // filter selected, in pass and in auto mode.
            panel.isAuto = true;
            using (var bmp = new Bitmap(800, 300))
            using (var g = Graphics.FromImage(bmp))
            {
                panel.PaintTo(g);
                panel.ActiveFilter(0);
                panel.isEQPass = false;
                panel.PaintTo(g);
            }
        }

        [Fact]
        public void HighPassPointAttenuatesBelowItsFrequencyByItsMode()
        {
            var output = new lmOutputModule(lmModuleIndex.MainOutput);
            // The corner is the filter entry nearest 1 kHz, and fc is read back from the table so
            // the asserts use the exact corner.
            output._hpfFreq = lmEQData.CalcFilterFreqIndex(1000f);
            var panel = new TestPanel();
            panel.BindingOutputModule(output);
            double fc = lmEQData.filter_freqs[output._hpfFreq];

            Assert.Equal(-3.01, panel.Db(fc), 1);
            // Two octaves below the corner the level must fall between -22 and -26 dB, about 12 dB
            // per octave.
            Assert.InRange(panel.Db(fc / 4), -26, -22);
            // Far above the corner the level must sit between -0.1 and 0 dB, never above 0.
            Assert.InRange(panel.Db(fc * 8), -0.1, 0);

            // Linkwitz-Riley is two sections: -6 dB at the corner; the graph takes the mode on
            // UpdateFilterPoint.
            output._hpfType = lmFMode.LinkwitzRiley;
            // Changing the module's filter type has no effect on the curve until UpdateFilterPoint
            // is called.
            panel.UpdateFilterPoint();
            Assert.Equal(-6.02, panel.Db(fc), 1);

            // Index 0 is Off: no attenuation anywhere.
            output._hpfFreq = 0;
            panel.UpdateFilterPoint();
            Assert.InRange(panel.Db(20), -0.1, 0.1);
        }

        [Fact]
        public void DraggingAFilterPointRaisesOnlyTheLastRegisteredHandlerOnce()
        {
            var music = new lmMusicModule();
            music._hpfFreq = 40;
            var panel = new TestPanel { Size = new Size(800, 300) };
            panel.BindingMusicModule(music);

            int first = 0;
            var raised = new System.Collections.Generic.List<FilterChangedEventArgs>();
            panel.RegisterFilterChangeEventHandler((s, e) => first++);
            // Only the second handler fires, so registering a handler replaces the earlier one
            // rather than adding to it.
            panel.RegisterFilterChangeEventHandler((s, e) => raised.Add((FilterChangedEventArgs)e));

            float toX = panel.X(200);
            panel.Drag(panel.FilterAt(0), toX);

            Assert.Equal(0, first);
            Assert.Single(raised);
            Assert.Equal(lmFPointType.Highpass, raised[0]._fPoint.fType);
            // The expected index is computed from the truncated x, matching Drag.
            int expected = lmEQData.CalcFilterFreqIndex((float)panel.Freq((int)toX));
            Assert.Equal(expected, raised[0]._fPoint.EQ.freqIndex);
            // The dragged point stays the active filter after release.
            Assert.Equal(0, panel.ActiveFilterIndex);

            // The music high-pass stops at its slider's maximum index.
            panel.Drag(panel.FilterAt(0), panel.X(15000));
            // ParamLabelHelper.MaxMusicHpfFreqIndex
            Assert.Equal(143, raised[1]._fPoint.EQ.freqIndex);

            // Auto mode locks the points.
            panel.isAuto = true;
            // In auto mode the drag raises nothing, leaving the count at 2.
            panel.Drag(panel.FilterAt(0), panel.X(100));
            Assert.Equal(2, raised.Count);
        }

        [Fact]
        public void Output2WritesADraggedLowPassPointWithoutTheOffset()
        {
            var output = new lmOutputModule(lmModuleIndex.MainOutput);
            var filters = new lmOutputFilters();
            filters.BindingOutputBase(output);
            var panel = new TestPanel { Size = new Size(800, 300) };
            filters.BindingEQPanel(panel);
            panel.BindingOutputModule(output);
            // The panel reports drags to lmOutputFilters, which is bound to the same module.
            panel.RegisterFilterChangeEventHandler(filters.FilterChanged);

            // The low-pass starts Off (slider index 362, graph index 363) at the right edge.
            float toX = panel.X(5000);
            panel.Drag(panel.FilterAt(1), toX);

            int graphIndex = lmEQData.CalcFilterFreqIndex((float)panel.Freq((int)toX));
            // The stored lpfFreq is the graph index minus lpfIndexOffset; by the 362/363 pair
            // above, the offset is 1 here.
            Assert.Equal(graphIndex - output.lpfIndexOffset, output.lpfFreq);
            Assert.Equal(1, filters.activeFilterIndex);
            // The filter point itself keeps the graph index, without the offset.
            Assert.Equal(graphIndex, output.FilterPoints[1].EQ.freqIndex);
        }
    }
}
