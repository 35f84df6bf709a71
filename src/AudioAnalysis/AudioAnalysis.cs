using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using lmCore;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// The real-time analyser (singleton): a capture thread reads the sound card, keeps the
    /// audio buffer, measures levels and delay, and analyses frames for the graph.
    /// </summary>
    public class AudioAnalysis
    {
        /// <summary>
        /// Frames and level readings are produced this many times per second.
        /// </summary>
        private const int UpdatesPerSecond = 10;

        public static Dictionary<string, int> sampleFreqDict = new Dictionary<string, int>()
        {
            { "44.1kHz", 44100 },
            { "48kHz", 48000 },
            { "96kHz", 96000 },
        };

        /// <summary>
        /// The settings, kept in lmConfig's settings file.
        /// </summary>
        public static AudioParams audioParam
        {
            get { return lmConfig.GetInstance().audioParams; }
        }

        /// <summary>
        /// The settings window, made by Start and really closed by Stop.
        /// </summary>
        public static FormAudioAnalysisSetting formFFTSetting = null;

        private static AudioAnalysis instance = null;
        private static readonly object instanceLock = new object();

        public static AudioAnalysis GetInstance()
        {
            lock (instanceLock)
            {
                if (instance == null)
                {
                    instance = new AudioAnalysis();
                }
                return instance;
            }
        }

        public Display _display = new Display();
        public AudioBuffer _audioBuffer = new AudioBuffer();
        public Rta _rta = new Rta();
        public AudioOut _audioOutput = new AudioOut();

        /// <summary>
        /// Raised on the capture thread: a StereoLevel, the MeasDelayAudioDataBuffer being filled,
        /// and the measured Delay, each as the sender.
        /// </summary>
        public event EventHandler SignalLevelUpdated;
        public event EventHandler RecvDataProgress;
        public event EventHandler MeasDelayCompleted;

        private DSAudioIn audioIn = new DSAudioIn();
        private FormMain mainForm = null;
        private Thread thread = null;
        private volatile bool quit = false;
        private volatile bool running = false;
        private volatile bool _isPause = false;
        private readonly object captureLock = new object();
        private float[] readL = new float[1 << 16];
        private float[] readR = new float[1 << 16];
        private float[] frameL = new float[(int)FFTSize.FFTSize32K];
        private float[] frameR = new float[(int)FFTSize.FFTSize32K];
        private long lastFrameAt = 0;

        private AudioAnalysis()
        {
        }

        public bool isON
        {
            get { return this.running; }
        }

        /// <summary>
        /// Freezes the display; capture, levels and delay measurement go on.
        /// </summary>
        public bool isPause
        {
            get { return this._isPause; }
            set { this._isPause = value; }
        }

        public RTAMode rtaMode
        {
            get { return this._display.refTrace.rtaMode; }
            set
            {
                lock (this._display.sync)
                {
                    this._display.refTrace.rtaMode = value;
                }
            }
        }

        /// <summary>
        /// Takes the settings from the settings file and readies the engine.
        /// </summary>
        public void Init()
        {
            this._display.displayMap = audioParam.displayMap;
            this._display.freqRespMap = audioParam.freqRespMap;
            UpdateParams();
        }

        /// <summary>
        /// The main window's EQ graph draws the analyser's views, and the window refreshes its
        /// RTA status after every start or stop.
        /// </summary>
        public void BindEQPanel(FormMain mainForm)
        {
            if (this.mainForm == null)
            {
                RegisterUpdateStatusHandler(this.MainFormStatus);
            }
            this.mainForm = mainForm;
            mainForm.EQPanel.BindRTADisplay(this._display);
        }

        /// <summary>
        /// The status goes to the window bound last only.
        /// </summary>
        private void MainFormStatus()
        {
            FormMain form = this.mainForm;
            if (form != null)
            {
                form.UpdateFFTStatus();
            }
        }

        public void RegisterUpdateStatusHandler(UpdateStatusHandler handler)
        {
            FormAudioAnalysisSetting.RegisterUpdateStatusHandler(handler);
        }

        /// <summary>
        /// Makes the settings window (on the EQ graph) and starts the capture thread; capture
        /// itself begins with Resume.
        /// </summary>
        public void Start()
        {
            if (formFFTSetting == null && this.mainForm != null)
            {
                formFFTSetting = new FormAudioAnalysisSetting(this.mainForm.EQPanel);
                formFFTSetting.Owner = this.mainForm;
                this.SignalLevelUpdated += formFFTSetting.UpdateSignalLevelUI;
                this.RecvDataProgress += formFFTSetting.UpdateRecvDataProgressUI;
                this.MeasDelayCompleted += formFFTSetting.MeasDelayComplete;
            }
            StartThread();
        }

        private void StartThread()
        {
            if (this.thread != null)
            {
                return;
            }
            this.quit = false;
            this.thread = new Thread(CaptureLoop);
            this.thread.IsBackground = true;
            this.thread.Name = "AudioAnalysis";
            this.thread.Start();
        }

        /// <summary>
        /// Stops capture, output and the capture thread, and closes the settings window.
        /// </summary>
        public void Stop()
        {
            Suspend();
            this._audioOutput.StopOutput();
            if (formFFTSetting != null)
            {
                FormAudioAnalysisSetting form = formFFTSetting;
                this.SignalLevelUpdated -= form.UpdateSignalLevelUI;
                this.RecvDataProgress -= form.UpdateRecvDataProgressUI;
                this.MeasDelayCompleted -= form.MeasDelayComplete;
                formFFTSetting = null;
                form.ForceClose();
            }
            if (this.thread != null)
            {
                this.quit = true;
                this.thread.Join(2000);
                this.thread = null;
            }
        }

        /// <summary>
        /// Stops capturing. The thread finishes the step it is in; WaitIdle waits for that.
        /// </summary>
        public void Suspend()
        {
            this.running = false;
            this._display.isLive = false;
            this._audioBuffer.StopRecvDataToMeasDelay();
        }

        /// <summary>
        /// Blocks until the capture thread is outside its step and capture is closed.
        /// </summary>
        public void WaitIdle()
        {
            lock (this.captureLock)
            {
                if (!this.running)
                {
                    this.audioIn.Close();
                }
            }
        }

        /// <summary>
        /// Applies audioParam's FFT size, window, rate and input signal to the analyser.
        /// </summary>
        public void UpdateParams()
        {
            lock (this.captureLock)
            {
                SetupRta(audioParam.samplingFreq);
            }
        }

        /// <summary>
        /// A sweep is analysed one period per frame with a rectangular window.
        /// </summary>
        private void SetupRta(int fs)
        {
            WindowFunction window = audioParam.inputSignal == Signal.Sweep ? WindowFunction.Rectangle : audioParam.windowFunction;
            this._rta.Setup(audioParam.fftSize, window, fs);
        }

        /// <summary>
        /// Opens the capture device with the format and starts analysing. False when the device
        /// cannot capture in that format.
        /// </summary>
        public bool Resume(CaptureDevice device, CaptureFormat format)
        {
            Suspend();
            lock (this.captureLock)
            {
                if (!this.audioIn.Open(device, format))
                {
                    return false;
                }
                this._audioBuffer.Reset(format.sampleFreq);
                SetupRta(format.sampleFreq);
                this.lastFrameAt = 0;
                this._isPause = false;
                this._display.isLive = true;
                this.running = true;
            }
            StartThread();
            return true;
        }

        private void CaptureLoop()
        {
            while (!this.quit)
            {
                lock (this.captureLock)
                {
                    if (this.running)
                    {
                        Step();
                    }
                    else
                    {
                        this.audioIn.Close();
                    }
                }
                Thread.Sleep(10);
            }
            lock (this.captureLock)
            {
                this.audioIn.Close();
            }
        }

        /// <summary>
        /// Reads what was captured, feeds the delay measurement, and every 1/10 s reports the
        /// levels and analyses the newest frame.
        /// </summary>
        private void Step()
        {
            int n;
            while ((n = this.audioIn.Read(this.readL, this.readR)) > 0)
            {
                bool measured = this._audioBuffer.Append(this.readL, this.readR, n);
                if (this._audioBuffer.isMeasuringDelay || measured)
                {
                    Raise(RecvDataProgress, this._audioBuffer.measDelayAudioDataBuffer);
                }
                if (measured)
                {
                    MeasureDelay(this._audioBuffer.measDelayAudioDataBuffer, this._audioBuffer.maxDelay, this._audioBuffer.Delay.fs);
                }
            }
            int fs = this.audioIn.sampleFreq;
            long written = this._audioBuffer.writtenFrames;
            if (written - this.lastFrameAt < fs / UpdatesPerSecond)
            {
                return;
            }
            this.lastFrameAt = written;
            Raise(SignalLevelUpdated, this._audioBuffer.GetLevel(fs / UpdatesPerSecond));

            int size = this._rta.fftSize;
            if (!this._audioBuffer.GetFrame(this.frameL, this.frameR, size))
            {
                return;
            }
            if (this._audioBuffer.TakeDelayChanged())
            {
                this._rta.ResetAverage();
            }
            RtaFrame frame = this._rta.Analyse(this.frameL, this.frameR);
            if (!this._isPause)
            {
                this._display.Build(frame, audioParam.scale_index, this._rta.magOffset);
                this._display.RaiseUpdated();
            }
        }

        private void MeasureDelay(MeasDelayAudioDataBuffer buffer, int maxLag, int fs)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Delay delay = new Delay(fs);
                delay.delay = buffer.FindDelay(maxLag);
                Raise(MeasDelayCompleted, delay);
            });
        }

        private static void Raise(EventHandler handler, object sender)
        {
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A single display pass now: the live curves are rebuilt from the last shown frame on
        /// the current scale, with the flagged reference traces.
        /// </summary>
        public void RunOnceDisplay()
        {
            this._display.Build(null, audioParam.scale_index, this._rta.magOffset);
            this._display.RaiseUpdated();
        }

        /// <summary>
        /// Redraws what the display holds.
        /// </summary>
        public void DoUpdateDisplay()
        {
            this._display.RaiseUpdated();
        }

        /// <summary>
        /// Flags every shown reference trace, so the next display pass draws it.
        /// </summary>
        public void SetUpdateRefTrace()
        {
            lock (this._display.sync)
            {
                foreach (RefTraceGroup g in this._display.refTrace.currGroups)
                {
                    g.isNeedToUpdate = g.isShow;
                }
            }
        }

        public void UpdateDisplayMap(SpectrumMap map)
        {
            this._display.displayMap = map;
        }

        public void UpdateFreqRespMap(FreqRespMap map)
        {
            this._display.freqRespMap = map;
        }

        /// <summary>
        /// Stores the shown spectrum of one channel in the group's current slot.
        /// </summary>
        public void CaptureSpectrum(RefTraceGroupNum gn, AudioChannel ch)
        {
            CaptureTrace(this._display.refTrace.spGroups[(int)gn], ch);
        }

        /// <summary>
        /// Stores the shown transfer function in the group's current slot.
        /// </summary>
        public void CaptureTransfer(RefTraceGroupNum gn)
        {
            CaptureTrace(this._display.refTrace.tfGroups[(int)gn], AudioChannel.LeftCh);
        }

        private void CaptureTrace(RefTraceGroup group, AudioChannel ch)
        {
            lock (this._display.sync)
            {
                if (this._display.frame == null)
                {
                    return;
                }
                Trace t = group.GetCurrTrace();
                t.frame = this._display.frame.Clone();
                t.channel = ch;
                t.magOffset = this._rta.magOffset;
                t.comment = string.Empty;
                t.isValid = true;
                group.isNeedToUpdate = true;
            }
            RunOnceDisplay();
        }

        /// <summary>
        /// Erases the current trace of the group in the current mode.
        /// </summary>
        public void EraseTrace(RefTraceGroupNum gn)
        {
            lock (this._display.sync)
            {
                RefTraceGroup g = this._display.refTrace.GetGroup(gn);
                g.GetCurrTrace().Clear();
                g.ClearGraphicData();
            }
        }
    }
}
