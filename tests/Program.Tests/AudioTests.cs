using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lmCore;
using renbeRen;
using renbeRen.AudioAnalysis;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The analyser fed by the DirectSound stand-in's WAV input (DSOUND_CAPTURE_WAV).
    /// </summary>
    [Collection("Singletons")]
    public class AudioTests : IDisposable
    {
        private const int Fs = 48000;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "AudioTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A process-wide instance: whatever one test leaves set here carries into the next test.
        /// </summary>
        private readonly AudioAnalysis engine = AudioAnalysis.GetInstance();

        public AudioTests()
        {
            Directory.CreateDirectory(this.dir);
        }

        public void Dispose()
        {
            this.engine.Suspend();
            this.engine.WaitIdle();
            Environment.SetEnvironmentVariable("DSOUND_CAPTURE_WAV", null);
            Directory.Delete(this.dir, true);
        }

        /// <summary>
        /// Writes a plain PCM WAV with a 44-byte header: 16-bit stereo at Fs, with block align 4.
        /// The data size is therefore frames*4 and the RIFF size is 36 plus that. sample(n, ch)
        /// gives -1..1 per frame and channel, and it is scaled by 32767 and rounded, so 1.0 becomes
        /// 32767.
        /// </summary>
        private string WriteWav(string name, Func<int, int, double> sample, int frames)
        {
            string path = Path.Combine(this.dir, name);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + frames * 4); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(Fs); w.Write(Fs * 4);
                w.Write((short)4); w.Write((short)16); w.Write("data".ToCharArray()); w.Write(frames * 4);
                for (int n = 0; n < frames; n++)
                {
                    w.Write((short)Math.Round(sample(n, 0) * 32767));
                    w.Write((short)Math.Round(sample(n, 1) * 32767));
                }
            }
            return path;
        }

        /// <summary>
        /// A file holds Fs frames, so a whole number of hertz fits whole cycles. For example, 1000
        /// Hz is 1000 cycles of 48 samples, so the looping replay has no jump at the seam.
        /// </summary>
        private static double Sine(int n, double f, double a)
        {
            return a * Math.Sin(2 * Math.PI * f * n / Fs);
        }

        /// <summary>
        /// Starts capture of the WAV the way the settings window does (params, then Resume).
        /// </summary>
        private void StartCapture(string wav, int sizeIndex, WindowFunction window)
        {
            Environment.SetEnvironmentVariable("DSOUND_CAPTURE_WAV", wav);
            this.engine.Suspend();
            this.engine.WaitIdle();
            AudioAnalysis.audioParam.samplingFreq = Fs;
            AudioAnalysis.audioParam.size_index = sizeIndex;
            AudioAnalysis.audioParam.windowFunction = window;
            AudioAnalysis.audioParam.inputSignal = Signal.Normal;
            this.engine.isPause = false;
            this.engine.UpdateParams();
            CaptureFormat format = new CaptureFormat();
            format.sampleFreq = Fs;
            format.sampleAccuracy = 16;
            Assert.True(this.engine.Resume(DSAudioIn.GetCaptureDevicesInfo()[0], format));
            Assert.True(this.engine.isON);
        }

        /// <summary>
        /// Waits for the frames shown after the call; returns the last of them.
        /// </summary>
        private RtaFrame NextFrame(int count = 1)
        {
            RtaFrame last = null;
            using (AutoResetEvent shown = new AutoResetEvent(false))
            {
                // Updates without a frame are not counted. The AutoResetEvent folds several
                // updates between waits into one signal, so count is a minimum. Waiting for two
                // frames skips one that was already under way with older input when the call was
                // made.
                EventHandler h = (s, e) => { if (this.engine._display.frame != null) shown.Set(); };
                this.engine._display.Updated += h;
                for (int i = 0; i < count; i++)
                {
                    Assert.True(shown.WaitOne(5000), "no frame");
                }
                this.engine._display.Updated -= h;
                // This is read after unsubscribing, so it is the newest frame, which may be later
                // than the one that released the last wait.
                last = this.engine._display.frame;
            }
            return last;
        }

        private static int PeakBin(double[] pow)
        {
            // Starting at 1 leaves out the DC bin 0; of equal maxima, the first is kept.
            int best = 1;
            for (int k = 1; k < pow.Length; k++)
            {
                if (pow[k] > pow[best]) best = k;
            }
            return best;
        }

        [Fact]
        public void WindowSwitchRunsCaptureOnTheGraphUntilStop()
        {
            // Fills the language dictionary, so the RTAON string checked below exists.
            lmMultiLanguage.ExportLangPackages();
            lmMultiLanguage.LoadDict();
            Environment.SetEnvironmentVariable("DSOUND_CAPTURE_WAV", WriteWav("window.wav", (n, ch) => Sine(n, 1000, 0.5), Fs));
            using (FormMain main = new FormMain())
            {
                lmEQPanel panel = main.EQPanel;
                this.engine.BindEQPanel(main);
                this.engine.Start();
                FormAudioAnalysisSetting form = AudioAnalysis.formFFTSetting;
                form.ShowSetting();

                form.UpdateRTAState(true);
                Assert.True(this.engine.isON);
                Assert.Equal(DisplayMode.RTA_SPECTRUM, panel.displayMode);
                Assert.Equal(AudioAnalysis.audioParam.fftSize, NextFrame().fftSize);
                // The bottom bar is a private field of FormMain, so it is reached by reflection;
                // its second control carries the on/off text.
                AudioRTAPanel bottomBar = (AudioRTAPanel)typeof(FormMain).GetField("audioRTAPanel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                Assert.StartsWith(lmResource.GetInstance()._strDict["RTAON"], bottomBar.Controls[1].Text);

                // A measured delay waiting for Apply outlives a slider move, and Apply makes it live.
                Delay measured = new Delay(Fs);
                measured.delay = 480;
                form.MeasDelayComplete(measured, EventArgs.Empty);
                Reach.Field<MHSlider>(form, "sliderDelay").v = 3000;
                Assert.Equal(3000, this.engine._audioBuffer.Delay.delay);
                Reach.Click(Reach.Field<Control>(form, "buttonApplyMeasResult"));
                Assert.Equal(480, this.engine._audioBuffer.Delay.delay);
                // Puts a fresh Delay back as the live one, so the 480-sample shift does not reach
                // later tests.
                this.engine._audioBuffer.UpdateDelay(new Delay(Fs));

                // A playing sweep puts capture on sweep input, and stopping it puts it back.
                ChkBox output = Reach.Field<ChkBox>(form, "chkOutputSignal");
                // Index 1 is the pink sweep output (see output_signal_index in the last test);
                // index 0 is set again afterwards.
                Reach.Field<ComboBox>(form, "cmbOutputSignal").SelectedIndex = 1;
                output.Check();
                Assert.Equal(Signal.Sweep, AudioAnalysis.audioParam.inputSignal);
                output.Uncheck();
                Assert.Equal(Signal.Normal, AudioAnalysis.audioParam.inputSignal);
                Reach.Field<ComboBox>(form, "cmbOutputSignal").SelectedIndex = 0;

                form.UpdateRTAState(false);
                Assert.False(this.engine.isON);
                Assert.Equal(DisplayMode.EQ, panel.displayMode);

                this.engine.Stop();
                Assert.Null(AudioAnalysis.formFFTSetting);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void SineGivesSpectrumPeakInItsBinForEveryWindow()
        {
            // The bin of 1000 Hz at 8192 points and 48 kHz is 1000 × 8192 / 48000 ≈ 170.7, so the
            // peak must land in bin 171 whatever the window.
            string wav = WriteWav("sine1k.wav", (n, ch) => Sine(n, 1000, 0.5), Fs);
            foreach (WindowFunction window in Enum.GetValues(typeof(WindowFunction)))
            {
                StartCapture(wav, 2, window);
                RtaFrame frame = NextFrame();
                Assert.Equal(8192, frame.fftSize);
                Assert.Equal(171, PeakBin(frame.powL));
                Assert.Equal(171, PeakBin(frame.powR));

                DisplayCurve curve = Rta.MapSpectrum(frame, AudioChannel.LeftCh, 2);
                int band = Array.IndexOf(curve.value, Max(curve.value));
                Assert.InRange(curve.freq[band], 990f, 1010f);
                // An amplitude of 0.5 is 20·log10(0.5) ≈ -6.02 dB of full scale, so the mapped
                // level must hold within 0.5 dB for every window.
                Assert.InRange(curve.value[band], -6.0f - 0.5f, -6.0f + 0.5f);
            }
        }

        private static float Max(float[] v)
        {
            float m = float.MinValue;
            foreach (float x in v) m = Math.Max(m, x);
            return m;
        }

        [Fact]
        public void DelayOfLeftBehindRightIsMeasured()
        {
            Random random = new Random(7);
            double[] noise = new double[Fs];
            for (int i = 0; i < noise.Length; i++) noise[i] = random.NextDouble() - 0.5;
            const int N = 300;
            // Left (channel 0) is the right channel's noise 300 samples later. Adding Fs before
            // the modulo keeps the index non-negative (n = 0 reads noise[47700]). Because the file
            // loops every second, the lag also holds across the seam.
            string wav = WriteWav("delay.wav", (n, ch) => ch == 1 ? noise[n] : noise[(n - N + Fs) % Fs], Fs);
            StartCapture(wav, 2, WindowFunction.Hann);

            Delay result = null;
            int progress = 0;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                EventHandler onDone = (s, e) => { result = s as Delay; done.Set(); };
                EventHandler onProgress = (s, e) => progress = ((MeasDelayAudioDataBuffer)s).recvDataLength;
                this.engine.MeasDelayCompleted += onDone;
                this.engine.RecvDataProgress += onProgress;
                this.engine._audioBuffer.StartRecvDataToMeasDelay();
                // The measurement runs on live capture, so it gets up to ten seconds; the Delay
                // arrives as the sender of MeasDelayCompleted.
                Assert.True(done.WaitOne(10000), "no delay measured");
                this.engine.MeasDelayCompleted -= onDone;
                this.engine.RecvDataProgress -= onProgress;
            }
            Assert.Equal(N, result.delay);
            Assert.Equal(Fs, result.fs);

            // A reference that lags the measured channel cannot be delayed into line: 0.
            MeasDelayAudioDataBuffer reversed = new MeasDelayAudioDataBuffer(8192);
            float[] l = new float[8192], r = new float[8192];
            for (int i = 0; i < l.Length; i++) { l[i] = (float)noise[i]; r[i] = (float)noise[(i - N + Fs) % Fs]; }
            reversed.Append(l, r, l.Length);
            Assert.Equal(0, reversed.FindDelay(8192));
            // The last progress report must equal the full buffer length, so progress was reported
            // right up to completion.
            Assert.Equal(this.engine._audioBuffer.measDelayAudioDataBuffer.audioLength, progress);

            // Applied as the live delay, the reference lines up with the measured channel.
            this.engine._audioBuffer.UpdateDelay(result);
            try
            {
                DisplayCurve phase, mag;
                // Two frames are awaited, so at least one whole frame is taken after the delay is
                // applied.
                Rta.MapTransfer(NextFrame(2), 1, 0, out mag, out phase);
                foreach (float p in phase.value) Assert.InRange(p, -0.01f, 0.01f);
            }
            finally
            {
                // Runs even when an assertion fails, since the engine outlives the test.
                this.engine._audioBuffer.UpdateDelay(new Delay(Fs));
            }
        }

        [Fact]
        public void EqualChannelsGiveFlatTransferAtTheOffsetAndZeroPhase()
        {
            Random random = new Random(3);
            double[] noise = new double[Fs];
            for (int i = 0; i < noise.Length; i++) noise[i] = random.NextDouble() - 0.5;
            StartCapture(WriteWav("equal.wav", (n, ch) => noise[n], Fs), 1, WindowFunction.Hann);
            // Equal channels give a 0 dB, zero-phase transfer, so with magOffset 6 every point
            // must read 6 dB. The length check stops an empty curve from passing the loops.
            this.engine._rta.magOffset = 6;
            AudioAnalysis.audioParam.scale_index = 2;
            try
            {
                NextFrame(2);
                DisplayCurve mag = this.engine._display.transferMag;
                Assert.True(mag.value.Length > 25);
                foreach (float m in mag.value) Assert.InRange(m, 5.99f, 6.01f);
                foreach (float p in this.engine._display.transferPhase.value) Assert.InRange(p, -0.01f, 0.01f);
            }
            finally
            {
                // magOffset and scale_index sit on shared objects and are put back even on
                // failure.
                this.engine._rta.magOffset = 0;
                AudioAnalysis.audioParam.scale_index = 0;
            }
        }

        [Fact]
        public void FullScaleSineReadsNearZeroDbAndSilenceTheFloor()
        {
            // A full-scale sine on the left only: 32767 of 32768 is about -0.0003 dB, inside
            // -0.2..0.1. The all-zero right channel must read exactly the floor value.
            StartCapture(WriteWav("full.wav", (n, ch) => ch == 0 ? Sine(n, 1000, 1) : 0, Fs), 2, WindowFunction.Hann);
            StereoLevel level = null;
            using (AutoResetEvent got = new AutoResetEvent(false))
            {
                EventHandler h = (s, e) => { level = (StereoLevel)s; got.Set(); };
                this.engine.SignalLevelUpdated += h;
                Assert.True(got.WaitOne(5000));
                // The level kept is the one from the second update, taken after at least one whole
                // update since subscribing.
                Assert.True(got.WaitOne(5000));
                this.engine.SignalLevelUpdated -= h;
            }
            Assert.InRange(level.leftCh, -0.2f, 0.1f);
            Assert.Equal(StereoLevel.MinLevel, level.rightCh);
        }

        [Fact]
        public void CapturedTraceSurvivesNewInputAndErases()
        {
            AudioAnalysis.audioParam.scale_index = 0;
            this.engine.rtaMode = RTAMode.Spectrum;
            ReferenceTrace refTrace = this.engine._display.refTrace;
            RefTraceGroup group = refTrace.GetGroup(RefTraceGroupNum.GroupB);
            group.isShow = true;
            // The flags are set directly on the shared trace object; isShow is cleared again at
            // the end.
            group.currIndex = 1;

            StartCapture(WriteWav("a.wav", (n, ch) => Sine(n, 1000, 0.5), Fs), 2, WindowFunction.Hann);
            NextFrame();
            this.engine.CaptureSpectrum(RefTraceGroupNum.GroupB, AudioChannel.RightCh);
            Assert.True(group.CurrTraceIsValid);
            Assert.Equal(AudioChannel.RightCh, group.GetCurrTrace().channel);

            StartCapture(WriteWav("b.wav", (n, ch) => Sine(n, 3000, 0.5), Fs), 2, WindowFunction.Hann);
            // Waiting for two frames ensures the live data comes from the 3 kHz file. 3000 × 8192
            // / 48000 is exactly bin 512, while the stored trace must still peak at 171, so the
            // capture holds its own frame.
            RtaFrame live = NextFrame(2);
            Assert.Equal(512, PeakBin(live.powR));
            Assert.Equal(171, PeakBin(group.GetCurrTrace().frame.powR));
            float peakFreq = group.graphic.freq[Array.IndexOf(group.graphic.value, Max(group.graphic.value))];
            Assert.InRange(peakFreq, 990f, 1010f);
            Assert.False(refTrace.GetGroup(RefTraceGroupNum.GroupA).CurrTraceIsValid);

            this.engine.EraseTrace(RefTraceGroupNum.GroupB);
            Assert.False(group.CurrTraceIsValid);
            Assert.Null(group.graphic);
            group.isShow = false;
        }

        [Fact]
        public void PinkSweepIsPinkAndHitsItsLevel()
        {
            short[] sweep = SignalGenerator.GenPinkSweepSignal(FFTSize.FFTSize8K, -6);
            Assert.Equal(8192, sweep.Length);
            int peak = 0;
            foreach (short s in sweep) peak = Math.Max(peak, Math.Abs((int)s));
            // -6 dB of 32767 is 32767 × 10^(-6/20) ≈ 16422, which this range brackets.
            Assert.InRange(peak, 16400, 16450);

            Rta rta = new Rta();
            rta.Setup(8192, WindowFunction.Rectangle, Fs);
            float[] x = new float[8192];
            for (int i = 0; i < x.Length; i++) x[i] = sweep[i] / 32768f;
            DisplayCurve octaves = Rta.MapSpectrum(rta.Analyse(x, x), AudioChannel.LeftCh, 1);
            int i250 = Array.IndexOf(octaves.freq, 250f), i4k = Array.IndexOf(octaves.freq, 4000f);
            // A pink signal has equal power per octave, so the 250 Hz and 4 kHz octave bands must
            // match within 0.5 dB.
            Assert.InRange(octaves.value[i250] - octaves.value[i4k], -0.5f, 0.5f);
        }

        [Fact]
        public void SettingsReadBackAsWrittenAndDelayKeepsItsTime()
        {
            // Setting a value sets its index. 96 kHz reads back as sf_index 2 and 24 bits as
            // sa_index 1. A rate outside the list, 12345, gives sf_index 1.
            AudioParams p = new AudioParams();
            p.samplingFreq = 96000;
            p.samplingAccuracy = 24;
            p.windowFunction = WindowFunction.FlatTop;
            p.output_signal_index = 1;
            p.size_index = 2;
            Assert.Equal(2, p.sf_index);
            Assert.Equal(1, p.sa_index);
            Assert.Equal(6, p.window_index);
            Assert.Equal(SignalType.PinkSweep, p.output_signal_type);
            Assert.Equal(8192, p.fftSize);
            p.samplingFreq = 12345;
            Assert.Equal(1, p.sf_index);

            // 480 samples at 48 kHz is 10 ms. UpdateFs keeps the time, so at 44.1 kHz it becomes
            // 10 × 44.1 = 441 samples.
            Delay d = new Delay(48000);
            d.delay = 480;
            d.UpdateFs(44100);
            Assert.Equal(441, d.delay);
            Assert.Equal(10.0, d.milliseconds, 6);
        }
    }
}
