/*
 * Exercises the EQ band editor, the output mixer and limiter panel and the single slider controls
 * by driving their inner controls directly and then checking both the bound data and the raised
 * change events. The tests set slider positions, type into boxes and press Enter, and invoke
 * protected mouse handlers by reflection. Inner controls are fetched by member name through Field,
 * so renaming a field inside a control breaks these tests. Each test builds its own controls and
 * data objects, so the tests share no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using lmCore;
using lmEQ;
using lmUtility;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Xunit;
using static Program.Tests.Reach;

namespace Program.Tests
{
    public class SlidersTests
    {

        /// <summary>Types text into a box and presses Enter.</summary>
        private static void Type(MParam box, string text)
        {
            // Text is set before Enter is pressed, so the box already holds the new text when
            // Enter is handled.
            box.Text = text;
            PressEnter(box);
        }

        private static string Readout(Control c)
        {
            // The sliders show their formatted value in an inner read-only box named textBox, and
            // this reads that text.
            return Field<ROTextBox>(c, "textBox").Text;
        }

        [Fact]
        public void EditingABandChangesTheBoundEQOncePerEdit()
        {
            var editor = new lmEQParam();
            var eq = new lmEQ.lmEQ(2, 100);
            editor.BindingEQ(eq);
            var seen = new List<lmEQ.lmEQ>();
            // Each event carries the band it changed, so the list both counts the edits and lets
            // the test check that every one refers to the bound band.
            editor.RegisterValueChanged((s, e) => seen.Add(((EQChangedEventArgs)e)._eq));

            var slider = Field<lmSliderGain>(editor, "SliderGain");
            var gain = Field<MParam>(editor, "paramGain");
            var freq = Field<MParam>(editor, "paramFreq");
            var q = Field<MParam>(editor, "paramQ");

            // Moving the slider is the first of four edits: it writes position 40 to the band's
            // gainIndex and to the gain box.
            slider.v = 40;
            Assert.Equal(40, eq.gainIndex);
            Assert.Equal(40, gain.v);

            // The typed 3 goes through CalcGainIndex, and the slider follows the band to the same
            // index.
            Type(gain, "3");
            Assert.Equal(lmEQData.CalcGainIndex(3f), eq.gainIndex);
            Assert.Equal(eq.gainIndex, slider.currIndex);

            // "1k" is read as 1000, as the expected CalcFreqIndex(1000f) shows.
            Type(freq, "1k");
            Assert.Equal(lmEQData.CalcFreqIndex(1000f), eq.freqIndex);

            Type(q, "2");
            Assert.Equal(lmEQData.CalcQIndex(2f), eq.QIndex);

            // One slider move and three typed edits give exactly four events, one per edit.
            Assert.Equal(4, seen.Count);
            Assert.All(seen, x => Assert.Same(eq, x));
        }

        [Fact]
        public void PickingATypeStoresItInTheBandBeforeItIsReported()
        {
            var editor = new lmEQParam();
            var eq = new lmEQ.lmEQ(0, 50);
            editor.BindingEQ(eq);
            var types = new List<lmEQType>();
            editor.RegisterValueChanged((s, e) => types.Add(((EQChangedEventArgs)e)._eq.type));

            var select = Field<lmEQTypeSelect>(editor, "lmEQTypeSelect");
            // Each type gets an equal share of the control's height, so y = cell + 2 falls just
            // inside the second cell, which the test expects to be LowShelf.
            int cell = select.Height / Enum.GetValues(typeof(lmEQType)).Length;
            // OnMouseDown is protected, so it is reached by reflection with the Any binding flags.
            MethodInfo down = typeof(lmEQTypeSelect).GetMethod("OnMouseDown", Any);
            down.Invoke(select, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, cell + 2, 0) });
            // The same cell again is no change.
            down.Invoke(select, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, cell + 2, 0) });

            // The handler reads eq.type while the event is raised, so recording LowShelf shows
            // that the type was stored before the event fired.
            Assert.Equal(new[] { lmEQType.LowShelf }, types.ToArray());
            Assert.Equal(lmEQType.LowShelf, eq.type);
            // The Q box now edits the S index.
            var q = Field<MParam>(editor, "paramQ");
            // With LowShelf chosen, text formatted by EQS2String(4) sets SIndex to 4.
            Type(q, lmUtility.lmUtility.EQS2String(4));
            Assert.Equal(4, eq.SIndex);
        }

        [Fact]
        public void TextThatDoesNotParseLeavesTheBandAsItWas()
        {
            var editor = new lmEQParam();
            var eq = new lmEQ.lmEQ(1, 120);
            editor.BindingEQ(eq);
            int raised = 0;
            editor.RegisterValueChanged((s, e) => raised++);
            // These values are captured so the test can show that the refused edits below change
            // nothing.
            int gainBefore = eq.gainIndex, qBefore = eq.QIndex;

            // A bare "k", a value with a " dB" suffix and "abc" are all refused.
            Type(Field<MParam>(editor, "paramFreq"), "k");
            Type(Field<MParam>(editor, "paramGain"), "3 dB");
            Type(Field<MParam>(editor, "paramQ"), "abc");

            Assert.Equal(0, raised);
            Assert.Equal(120, eq.freqIndex);
            Assert.Equal(gainBefore, eq.gainIndex);
            Assert.Equal(qBefore, eq.QIndex);
            // The refused text is replaced by the formatted text of the band's index 120.
            Assert.Equal(lmUtility.lmUtility.EQFreq2String(120), Field<MParam>(editor, "paramFreq").Text);
        }

        [Fact]
        public void OutputMixerAndLimiterEditsReachTheBoundOutput()
        {
            var panel = new lmOutputMixerLimiter();
            var output = new lmOutputBase(lmModuleIndex.MainOutput);
            // The panel is bound to the output before Load runs.
            panel.BindingOutputBase(output);
            Load(panel);

            // step 2: one slider position is two level units.
            Field<MHSlider>(panel.sliderMixerMusic, "slider").v = 10;
            // With two level units per position, positions 10 to 13 give the levels 20, 22, 24 and
            // 26.
            Field<MHSlider>(panel.sliderMixerMic, "slider").v = 11;
            Field<MHSlider>(panel.sliderMixerEcho, "slider").v = 12;
            Field<MHSlider>(panel.sliderMixerReverb, "slider").v = 13;
            // Only mic and reverb are set to false; music and echo keep the phase they already
            // had, which the test expects to be true.
            panel.sliderMixerMic.phase = false;
            panel.sliderMixerReverb.phase = false;
            // The limiter sliders pass their position straight through, so 40, 5, 6 and 7 land in
            // al, at, rt and lr.
            Field<MHSlider>(panel.sliderLimiterThreshold, "slider").v = 40;
            Field<MHSlider>(panel.sliderLimiterAttack, "slider").v = 5;
            Field<MHSlider>(panel.sliderLimiterRelease, "slider").v = 6;
            Field<MHSlider>(panel.sliderLimiterRatio, "slider").v = 7;

            Assert.Equal(new short[] { 20, 22, 24, 26 }, new[] { output.musicLevel, output.micLevel, output.echoLevel, output.reverbLevel });
            Assert.Equal(new[] { true, false, true, false }, new[] { output.musicLevelPhase, output.micLevelPhase, output.echoLevelPhase, output.reverbLevelPhase });
            Assert.Equal(new short[] { 40, 5, 6, 7 }, new[] { output.al, output.at, output.rt, output.lr });

            // In auto mode UpdateLevelParams disables the four mixer sliders, leaves the limiter
            // enabled and copies _musicLevel, here 30, into the music slider.
            output._isAutoMode = true;
            output._musicLevel = 30;
            panel.UpdateLevelParams();
            Assert.False(panel.sliderMixerMusic.Enabled || panel.sliderMixerMic.Enabled || panel.sliderMixerEcho.Enabled || panel.sliderMixerReverb.Enabled);
            Assert.True(panel.sliderLimiterRatio.Enabled);
            Assert.Equal(30, panel.sliderMixerMusic.value);
            output._isAutoMode = false;
            // Leaving auto mode and updating again turns the mixer sliders back on.
            panel.UpdateLevelParams();
            Assert.True(panel.sliderMixerMusic.Enabled);
        }

        [Fact]
        public void TimeSlidersShowIndexTimesStepAndReportTheIndex()
        {
            var reverbTime = new DelayTime();
            // The readout is index times step: 3 × 62.5 = 187.5.
            reverbTime.step = 62.5f;
            reverbTime.maxIndex = 80;
            var values = new List<short>();
            object sender = null;
            reverbTime.RegisterValueChanged((s, e) => { sender = s; values.Add(((lmSliderValueEventArgs)e)._value); });
            reverbTime.currIndex = 3;
            Assert.Equal((187.5f).ToString(), Readout(reverbTime));
            Assert.Same(reverbTime, sender);
            Assert.Equal(new short[] { 3 }, values.ToArray());

            // 90 is above maxIndex, so it is clamped to 80, and 80 × 62.5 shows as "5000".
            reverbTime.currIndex = 90;
            Assert.Equal(80, reverbTime.currIndex);
            Assert.Equal("5000", Readout(reverbTime));

            var rightDelay = new lmSliderP();
            rightDelay.maxIndex = 100;
            // lmSliderP shows baseValue plus the index: -50 + 30 = -20 and -50 + 100 = 50.
            rightDelay.baseValue = -50;
            rightDelay.currIndex = 30;
            Assert.Equal("-20", Readout(rightDelay));
            rightDelay.currIndex = 100;
            Assert.Equal("50", Readout(rightDelay));
        }

        [Fact]
        public void LoadKeepsTheIndexSetBeforeIt()
        {
            var threshold = new lmSliderCompressorThreshold();
            // The indexes are set before Load, and the test checks that Load keeps them.
            threshold.currIndex = 36;
            var echoDelay = new lmSliderTime();
            echoDelay.step = 2;
            echoDelay.maxIndex = 175;
            // 175 × 2 gives the "350" checked after Load.
            echoDelay.currIndex = 175;
            var damp = new lmSliderDamp();
            damp.currIndex = 3;
            int raised = 0;
            // The counter must stay at zero, because Load raises no events on the threshold
            // slider.
            threshold.RegisterEventHandler((s, e) => raised++);

            Load(threshold);
            Load(echoDelay);
            Load(damp);

            Assert.Equal(36, threshold.currIndex);
            Assert.Equal(175, echoDelay.currIndex);
            Assert.Equal("350", Readout(echoDelay));
            Assert.Equal(3, damp.currIndex);
            Assert.Equal(0, raised);
        }

        [Fact]
        public void SliderParamKeepsSliderAndBoxTogetherAndRefusesBadText()
        {
            var param = new MSliderParam();
            // The display maps index i to i × 10 and parses text back to text / 10, with -1 for
            // text that does not parse; 65 acts as the top index, because 99 ends at 65.
            param.Init(65, 10, i => (i * 10).ToString(), t => { short x; return short.TryParse(t, out x) ? (short)(x / 10) : (short)-1; });
            var values = new List<short>();
            param.ValueChanged += (s, e) => { Assert.Same(param, s); values.Add(((lmSliderValueEventArgs)e)._value); };
            var slider = Field<MHSlider>(param, "slider");
            var box = Field<MParam>(param, "param");

            // Slider position 20 shows as "200" in the box.
            slider.v = 20;
            Assert.Equal("200", box.Text);
            Type(box, "300");
            Assert.Equal(30, slider.v);
            // "zz" parses to -1 and is refused, so it raises no event.
            Type(box, "zz");
            // 30 is already the value, so this raises no event; 99 is clamped to 65 and shows as
            // "650".
            param.v = 30;
            param.v = 99;

            // Only the real changes are reported: 20, 30 and the clamped 65.
            Assert.Equal(new short[] { 20, 30, 65 }, values.ToArray());
            Assert.Equal("650", box.Text);
        }

        [Fact]
        public void LevelSliderStepsByStepAndReportsPhase()
        {
            var level = new lmSliderPNP();
            level.step = 2;
            var events = new List<EventArgs>();
            level.RegisterSliderValueChangedHandler((s, e) => { Assert.Same(level, s); events.Add(e); });
            level.RegisterPhaseValueChangedHandler((s, e) => { Assert.Same(level, s); events.Add(e); });

            // Position 5 with step 2 is reported as value 10.
            Field<MHSlider>(level, "slider").v = 5;
            level.phase = true;
            // Value 33 puts the slider at position 16 (33 / 2 in integer division), while the
            // readout keeps the exact 33.
            level.value = 33;

            Assert.Equal(10, ((lmSliderValueEventArgs)events[0])._value);
            Assert.True(((lmPhaseValueEventArgs)events[1])._phase);
            Assert.Equal(33, ((lmSliderValueEventArgs)events[2])._value);
            // One event per change: two slider values and one phase change, each with its own
            // argument type.
            Assert.Equal(3, events.Count);
            Assert.Equal("33", Readout(level));
            Assert.Equal(16, Field<MHSlider>(level, "slider").v);
        }

        [Fact]
        public void DEQSlidersShowTheirTableEntryAndReportAsThemselves()
        {
            var rt = new lmDEQRT();
            var dr = new lmDEQDR();
            var senders = new List<object>();
            rt.RegisterValueChanged((s, e) => senders.Add(s));
            dr.RegisterValueChanged((s, e) => senders.Add(s));

            // Moving the inner lmHSlider makes the readout show that entry of the control's value
            // table.
            Field<lmHSlider>(rt, "lmHSlider").Value = 3;
            Field<lmHSlider>(dr, "lmHSlider").Value = 1;

            Assert.Equal(lmUtility.lmUtility.lmRTValues[3].ToString(), Readout(rt));
            float d = lmUtility.lmUtility.lmDRValues[1];
            // A DR value below 12 shows one decimal place; larger values use default formatting.
            Assert.Equal(d < 12 ? d.ToString("0.0") : d.ToString(), Readout(dr));
            // The senders are the outer controls, not their inner sliders.
            Assert.Equal(new object[] { rt, dr }, senders.ToArray());
        }
    }
}
