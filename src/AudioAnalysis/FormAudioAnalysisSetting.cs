/*
 * Settings window for a real-time audio analyzer that reads and writes the shared static
 * AudioAnalysis.audioParam and drives the singleton AudioAnalysis, saving changes through
 * lmConfig. On Load, InitUI fills every control from audioParam, then RegisterEvents wires the
 * handlers, so the initial selections do not reach the combo-box handlers. Each handler writes the
 * user's choice back into audioParam and, when analysis is on, calls TryStart, which suspends
 * capture, waits, and resumes it with the new format. Level readings, delay-measurement progress
 * and delay results can arrive off the UI thread and are passed onto it with BeginInvoke. The same
 * form also runs the pink noise or sweep generator and manages five reference-trace groups;
 * closing it only hides it unless ForceClose is used.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Microsoft.DirectX.DirectSound;
using renbeRen.Properties;
using renbeRen.Win32;

namespace renbeRen.AudioAnalysis
{
    public class FormAudioAnalysisSetting : Form
    {
        #region 定义信号电平和时延的委托
        /// <summary>
        /// These three delegate types exist only so the level, delay-result and progress callbacks
        /// can queue themselves onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelayHandler(Delay dr);
        private delegate void RecvDataProgressHandler(MeasDelayAudioDataBuffer buffer);
        private delegate void SignalLevelHandler(StereoLevel stereo);
        #endregion

        #region 常量定义
        /// <summary>
        /// Number of magnitude-offset slider steps per dB, so one slider index is 0.1 dB.
        /// InitInitUI uses it to turn a stored offset in dB into a slider index.
        /// </summary>
        private const int MagOffsetScale = 10;
        private const int DefOutputSignalLevel = -15;
        /// <summary>
        /// Both the label formatters and the text parsers use these strings. Changing either one
        /// also changes what text the parsers strip before parsing a typed value.
        /// </summary>
        private static string AmpUnit = "dB";
        private static string PositiveSymbol = "+";

        #endregion

        #region 成员变量
        /// <summary>
        /// Set only by ForceClose. While it is false, FormClosing cancels the close and just hides
        /// the window.
        /// </summary>
        private bool isForceClose = false;
        /// <summary>
        /// EQ panel supplied by the constructor. UpdateEQPanelMode switches its displayMode between
        /// EQ and the two analyzer views.
        /// </summary>
        private lmEQPanel EQPanel = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Keeps the custom caption bar in step with the form's own Text. This matters because the
        /// form has no system border, so the caption control is the only title the user sees.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                lmCaption.Text = value;
            }
        }

        #region 构造函数
        /// <summary>
        /// Both are process-wide singletons. Every setting this form changes lands in shared state
        /// that other windows also read.
        /// </summary>
        private AudioAnalysis audioAnalysis = AudioAnalysis.GetInstance();
        private lmResource resource = lmResource.GetInstance();
        /// <summary>
        /// The constructor copies the analyzer's current mode into the reference-trace store, so
        /// the trace display begins in the same mode as the analyzer.
        /// </summary>
        public FormAudioAnalysisSetting(lmEQPanel panel)
        {
            InitializeComponent();
            BackColor = SkinManager.CurrentSkin.ThemeColor;
            lmCaption.BindMainForm(this);
            lmCaption.isShowLogo = false;
            lmCaption.Font = Font;
            EQPanel = panel;
            audioAnalysis._display.refTrace.rtaMode = audioAnalysis.rtaMode;
        }
        #endregion

        #region UI事件处理
        /// <summary>
        /// Order matters here. InitUI sets the starting selections before RegisterEvents attaches
        /// the combo and check-box handlers, so filling the lists does not restart capture or
        /// output. Radio handlers wired in InitializeComponent still run during InitUI.
        /// </summary>
        private void FormAudioAnalysisSetting_Load(object sender, EventArgs e)
        {
            InitUI();
            RegisterEvents();
            UpdateUI();
        }

        /// <summary>
        /// The form is reused rather than rebuilt. A normal close is turned into a hide, and
        /// ShowSetting makes it visible again later.
        /// </summary>
        private void FormAudioAnalysisSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            Visible = false;
            if (!isForceClose)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets the flag first so the FormClosing handler lets this close go through.
        /// </summary>
        public void ForceClose()
        {
            this.isForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Brings the controls in line with an analyzer that was already running when the form
        /// loaded.
        /// </summary>
        private void UpdateUI()
        {
            if (audioAnalysis.isON)//若音频分析已启动，则初始化UI
            {
                UpdateRTAState(true);
            }
        }

        /// <summary>
        /// Fills each list and picks each selection from the saved indices in audioParam. The combo
        /// lists must stay in the order of the enums and indices that TryStart,
        /// GetCurrFFTSizeFromUI and OutputSignalFromGenerator cast them to.
        /// </summary>
        private void InitUI()
        {
            chkRTASwitch.Enabled = true;
            chkBoxPause.Enabled = false;
            if (audioAnalysis.rtaMode == RTAMode.Spectrum)
            {
                rdoBoxSpectrum.Checked = true;
            }
            else
            {
                rdoBoxTransfer.Checked = true;
            }
            InitRefTracePanel();

            RefreshInputDevice();

            RefreshOutputDevice();

            foreach (KeyValuePair<String, int> pair in AudioAnalysis.sampleFreqDict)
            {
                cmbSamplingRate.Items.Add(pair.Key);
            }
            // The sampling-rate items are the keys of sampleFreqDict. The rest of the form looks
            // rates up again by cmbSamplingRate.Text, so the displayed text must remain a
            // dictionary key.
            cmbSamplingRate.SelectedIndex = AudioAnalysis.audioParam.sf_index;

            if (AudioAnalysis.audioParam.sa_index == 0)
            {
                rdo16Bit.Check();
            }
            else
            {
                rdo24Bit.Check();
            }

            cmbSampleSize.Items.Add("32K");
            cmbSampleSize.Items.Add("16K");
            cmbSampleSize.Items.Add("8K");
            cmbSampleSize.SelectedIndex = AudioAnalysis.audioParam.size_index;

            cmbWindowFunction.Items.Add(resource._strDict["HannWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["HammingWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["RectangleWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["GaussianWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["BlackmanWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["BlackmanHarrisWindow"]);
            cmbWindowFunction.Items.Add(resource._strDict["FlatTopWindow"]);
            cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.window_index;

            cmbScale.Items.Add("Log");
            cmbScale.Items.Add("Octave");
            cmbScale.Items.Add("1/3 Octave");
            cmbScale.Items.Add("1/6 Octave");
            cmbScale.Items.Add("1/12 Octave");
            cmbScale.Items.Add("1/24 Octave");
            cmbScale.SelectedIndex = AudioAnalysis.audioParam.scale_index;

            switch (AudioAnalysis.audioParam.displayMap)
            {
                case SpectrumMap.DoubleCh:
                    rdoDoubleCh.Check();
                    break;
                case SpectrumMap.LeftCh:
                    rdoLeftCh.Check();
                    break;
                case SpectrumMap.RightCh:
                    rdoRightCh.Check();
                    break;
            }

            // Up to 720 steps cover a 72 dB span starting at -36 dB. For example, a stored offset
            // of -3 dB gives (-3 + 36) * 10 = index 330.
            const short UpperLimit = 72 * MagOffsetScale;
            short index = (short)((AudioAnalysis.audioParam.transferMagOffset - (-36)) * MagOffsetScale);
            sliderMagOffset.Init(UpperLimit, index, GetMagOffsetLabel, CalcMagOffsetIndexFromText);
            UpdateTransferMagOffset();

            switch (AudioAnalysis.audioParam.freqRespMap)
            {
                case FreqRespMap.AmpRespAndPhaseResp:
                    rdoAmpAndPhaseResp.Check();
                    break;
                case FreqRespMap.AmpResp:
                    rdoAmpResp.Check();
                    break;
                case FreqRespMap.PhaseResp:
                    rdoPhaseResp.Check();
                    break;
            }

            ResetDelayPanel();
            CurrDelayBox.UpdateDelay(audioAnalysis._audioBuffer.Delay);
            // The slider starts at the delay already held by the audio buffer, as CurrDelayBox shows.
            sliderDelay.Init((short)(SliderDelayMax), (short)audioAnalysis._audioBuffer.Delay.delay);

            cmbOutputSignal.Items.Add("Pink Noise");
            cmbOutputSignal.Items.Add("Pink Sweep");
            cmbOutputSignal.SelectedIndex = AudioAnalysis.audioParam.output_signal_index;

            // Uses the 0..96 index range that GetSignalLevelLabel and CalcSignalLevelIndexFromText
            // clamp to. Index 72 reads as 72 - 96 = -24 dB.
            paramSignalLevel.Init(96, 72, GetSignalLevelLabel, CalcSignalLevelIndexFromText);
        }

        /// <summary>
        /// Turns a slider index into text at 0.1 dB per step starting from -36 dB. It clamps the
        /// index first. Index 0 gives "-36.0 dB", index 360 gives "+0.0 dB" because zero takes the
        /// plus sign, and index 390 gives "+3.0 dB".
        /// </summary>
        private string GetMagOffsetLabel(short index)
        {
            index = Math.Min(Math.Max(index, (short)0), AudioParams.TransferMagOffsetMaxIndex);
            float magOffset = index * 0.1f + (-36);
            if (magOffset >= 0)
            {
                return string.Format("{0}{1:0.0} {2}", PositiveSymbol, magOffset, AmpUnit);
            }
            else
            {
                return string.Format("{0:0.0} {1}", magOffset, AmpUnit);
            }
        }
        /// <summary>
        /// The reverse of GetMagOffsetLabel. It lowercases the text and removes the unit and the
        /// plus sign before parsing, so "+3.0 dB", "3 DB" and "3" are all accepted. It returns -1
        /// when the text does not parse as a number.
        /// </summary>
        public static short CalcMagOffsetIndexFromText(string text)
        {
            string tempText = text.Trim().ToLower();
            tempText = tempText.Replace(AmpUnit.ToLower(), string.Empty).Trim();
            tempText = tempText.Replace(PositiveSymbol, string.Empty).Trim();
            float value;
            //先判断这是一个符合要求的数据
            if (float.TryParse(tempText, out value))
            {
                // Example: "+3.0 dB" becomes 3, which is 39 dB above the -36 dB floor. 39 / 0.1
                // gives index 390, which is then clamped to 0..TransferMagOffsetMaxIndex.
                short index = (short)Math.Round((value - (-36)) / 0.1f, 1, MidpointRounding.AwayFromZero);
                index = Math.Min(Math.Max(index, (short)0), AudioParams.TransferMagOffsetMaxIndex);
                return index;
            }

            return -1;
        }      

        /// <summary>
        /// Signal-level indexes are whole dB with 0 at -96 dB. Index 96 is 0 dB and index 76 is -20
        /// dB.
        /// </summary>
        private string GetSignalLevelLabel(short index)
        {
            index = Math.Min(Math.Max(index, (short)0), (short)96);
            return string.Format("{0} {1}", index + (-96), AmpUnit);
        }
        /// <summary>
        /// Parses a typed level such as "-20 dB". The unit is removed, -20 + 96 gives index 76, and
        /// the result is clamped to 0..96, so "-100" becomes index 0. Text that is not a number
        /// returns -1.
        /// </summary>
        public static short CalcSignalLevelIndexFromText(string text)
        {
            string tempText = text.Trim().ToLower();
            tempText = tempText.Replace(AmpUnit.ToLower(), string.Empty).Trim();
            float value;
            //先判读按这是一个符合要求的数据
            if (float.TryParse(tempText, out value))
            {
                short index = (short)Math.Round(value - (-96), 0, MidpointRounding.AwayFromZero);
                index = Math.Min(Math.Max(index, (short)0), (short)96);
                return index;
            }

            return -1;
        }

        /// <summary>
        /// The delay slider's upper limit is the audio buffer's maxDelay. Both Init calls on
        /// sliderDelay read it again, because a change of sampling rate can change it.
        /// </summary>
        public int SliderDelayMax
        {
            get
            {
                return audioAnalysis._audioBuffer.maxDelay;
            }
        }

        /// <summary>
        /// Five trace groups report their events through the same two handlers, which tell the
        /// groups apart by the group number in the event arguments.
        /// </summary>
        private void RegisterEvents()
        {
            chkRTASwitch.CheckedChanged += chkBox_CheckedChanged;
            chkBoxPause.CheckedChanged += chkBox_CheckedChanged;
            rdoBoxSpectrum.CheckedChanged += rdoBox_CheckedChanged;
            rdoBoxTransfer.CheckedChanged += rdoBox_CheckedChanged;
            chkBoxRefTrace.CheckedChanged += chkBox_CheckedChanged;
            traceGroupA.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupA.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupB.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupB.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupC.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupC.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupD.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupD.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);
            traceGroupE.GroupShowChangedHandler += new EventHandler(GroupShowChanged);
            traceGroupE.GroupCurrIndexChangedHandler += new EventHandler(GroupCurrIndexChanged);

            RegisterCmbSelectedChangedHandler();
        }

        /// <summary>
        /// This is split from RegisterEvents so LoadLanguage can detach and reattach the same set
        /// of combo handlers around its relabelling.
        /// </summary>
        private void RegisterCmbSelectedChangedHandler()
        {
            cmbWaveInDevice.SelectedIndexChanged += cmb_SelectedIndexChanged;
            cmbWaveOutDevice.SelectedIndexChanged += cmb_SelectedIndexChanged;
            cmbSamplingRate.SelectedIndexChanged += cmb_SelectedIndexChanged;
            cmbSampleSize.SelectedIndexChanged += cmb_SelectedIndexChanged;
            cmbWindowFunction.SelectedIndexChanged += cmb_SelectedIndexChanged;
            cmbScale.SelectedIndexChanged += cmb_SelectedIndexChanged;
            cmbOutputSignal.SelectedIndexChanged += cmb_SelectedIndexChanged;
        }
        private void RemoveCmbSelectedChangedHandler()
        {
            cmbWaveInDevice.SelectedIndexChanged -= cmb_SelectedIndexChanged;
            cmbWaveOutDevice.SelectedIndexChanged -= cmb_SelectedIndexChanged;
            cmbSamplingRate.SelectedIndexChanged -= cmb_SelectedIndexChanged;
            cmbSampleSize.SelectedIndexChanged -= cmb_SelectedIndexChanged;
            cmbWindowFunction.SelectedIndexChanged -= cmb_SelectedIndexChanged;
            cmbScale.SelectedIndexChanged -= cmb_SelectedIndexChanged;
            cmbOutputSignal.SelectedIndexChanged -= cmb_SelectedIndexChanged;
        }

        /// <summary>
        /// Shortcut to the analyzer's reference-trace store. Every trace-group method below reads
        /// and writes through it.
        /// </summary>
        public ReferenceTrace refTrace
        {
            get
            {
                return audioAnalysis._display.refTrace;
            }
        }
        /// <summary>
        /// The show-traces flag is stored in the display's trace store, not in this form, so other
        /// users of the display see the same value.
        /// </summary>
        public Boolean isShowRefTrace
        {
            get
            {
                return audioAnalysis._display.refTrace.isShowRefTrace;
            }
            set
            {
                audioAnalysis._display.refTrace.isShowRefTrace = value;
            }
        }
        #endregion
        /// <summary>
        /// The language is reloaded on every show, so labels follow a language switch made while
        /// the window was hidden.
        /// </summary>
        public void ShowSetting()
        {
            Visible = true;
            LoadLanguage();
            Show();
        }


        public void InitUIFromData()
        {
        }

        /// <summary>
        /// Reports a failed language load in a message box and then carries on, so the relabelling
        /// below still runs with whatever strings are in the resource dictionary.
        /// </summary>
        public void LoadLanguage()
        {
            string text = "";
            if (!lmMultiLanguage.LoadLanguage(this, out text))
            {
                MessageBox.Show(text + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"]
                    , lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Text = resource._strDict["RTAOptionCaption"];

            // The combo handlers are detached while items are replaced. Otherwise the rewrites
            // could reach cmb_SelectedIndexChanged and restart capture or output.
            RemoveCmbSelectedChangedHandler();

            // When the list has its expected seven entries, the items are renamed in place and the
            // selection is kept. Any other count causes the list to be rebuilt and the saved
            // window index to be selected again.
            if (cmbWindowFunction.Items.Count != 7)
            {
                cmbWindowFunction.Items.Clear();
                cmbWindowFunction.Items.Add(resource._strDict["HannWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["HammingWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["RectangleWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["GaussianWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["BlackmanWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["BlackmanHarrisWindow"]);
                cmbWindowFunction.Items.Add(resource._strDict["FlatTopWindow"]);
                cmbWindowFunction.SelectedIndex = AudioAnalysis.audioParam.window_index;
            }
            else
            {
                cmbWindowFunction.Items[0] = resource._strDict["HannWindow"];
                cmbWindowFunction.Items[1] = resource._strDict["HammingWindow"];
                cmbWindowFunction.Items[2] = resource._strDict["RectangleWindow"];
                cmbWindowFunction.Items[3] = resource._strDict["GaussianWindow"];
                cmbWindowFunction.Items[4] = resource._strDict["BlackmanWindow"];
                cmbWindowFunction.Items[5] = resource._strDict["BlackmanHarrisWindow"];
                cmbWindowFunction.Items[6] = resource._strDict["FlatTopWindow"];
            }
            // The output-signal list follows the same rule with two entries. Its rebuild branch
            // does not restore a selection.
            if (cmbOutputSignal.Items.Count != 2)
            {
                cmbOutputSignal.Items.Clear();
                cmbOutputSignal.Items.Add(resource._strDict["PinkNoise"]);
                cmbOutputSignal.Items.Add(resource._strDict["PinkSweep"]);

            }
            else
            {
                cmbOutputSignal.Items[0] = resource._strDict["PinkNoise"];
                cmbOutputSignal.Items[1] = resource._strDict["PinkSweep"];
            }

            Win32Utility.SetCueText(txtTraceComment, resource._strDict["TraceComment"]);

            RegisterCmbSelectedChangedHandler();
        }
        /// <summary>
        /// Localized on/off strings are read fresh on each get, so they follow the current
        /// language.
        /// </summary>
        public String FFTONState
        {
            get
            {
                return resource._strDict["RTAON"];
            }
        }
        public String FFTOFFState
        {
            get
            {
                return resource._strDict["RTAOFF"];
            }
        }
        /// <summary>
        /// Reverse lookup in sampleFreqDict. It returns the first key whose rate equals sf, or an
        /// empty string when no key matches.
        /// </summary>
        public String SampleFreq2Str(int sf)
        {
            foreach (KeyValuePair<String, int> pair in AudioAnalysis.sampleFreqDict)
            {
                if (pair.Value == sf)
                    return pair.Key;
            }

            return String.Empty;
        }

        /// <summary>
        /// UpdateStatus is static, so each handler registered here is shared by every instance of
        /// the form. TryStart and TurnOff call it after changing the analyzer state.
        /// </summary>
        public static void RegisterUpdateStatusHandler(UpdateStatusHandler handler)
        {
            UpdateStatus += handler;
        }
        private static UpdateStatusHandler UpdateStatus;

        #region 界面改变事件处理
        /// <summary>
        /// A single handler serves all seven combo boxes and tells them apart by sender. Device,
        /// rate and size changes restart the generator through ReOutputSignal and, if the RTA
        /// switch is on, capture through TryStart.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender.Equals(cmbWaveInDevice))
            {
                if (chkRTASwitch.Checked)
                {
                    TryStart();
                }
            }
            else if (sender.Equals(cmbWaveOutDevice))
            {
                ReOutputSignal();
            }
            else if (sender.Equals(cmbSamplingRate))
            {
                // The output is restarted before the delay is rescaled and capture is restarted,
                // so a playing signal is regenerated at the new rate.
                ReOutputSignal();
                UpdateDelayWithSamplingRateChanged();
                if (chkRTASwitch.Checked)
                {
                    TryStart();
                }
            }
            else if (sender.Equals(cmbSampleSize))
            {
                ReOutputSignal();
                if (chkRTASwitch.Checked)
                {
                    TryStart();
                }
            }
            else if (sender.Equals(cmbWindowFunction))
            {
                if (chkRTASwitch.Checked)
                {
                    TryStart();
                }
            }
            else if (sender.Equals(cmbScale))
            {
                // A scale change marks every shown group that has a valid current trace for
                // redraw. It draws once when traces are shown, or when the analyzer is on but
                // paused.
                AudioAnalysis.audioParam.scale_index = cmbScale.SelectedIndex;
                if (audioAnalysis._display.refTrace._isShowSpectrum)
                {
                    for (int i = 0; i < refTrace.spGroups.Length; i++)
                    {
                        if (refTrace.spGroups[i].isShow
                            && refTrace.spGroups[i].CurrTraceIsValid)
                        {
                            refTrace.spGroups[i].isNeedToUpdate = true;
                        }
                    }
                    audioAnalysis.RunOnceDisplay();
                }
                else
                {
                    if (audioAnalysis.isON && audioAnalysis.isPause)
                    {
                        audioAnalysis.RunOnceDisplay();
                    }
                }

                lmConfig.GetInstance().SaveToConfigFile();
            }
            else if (sender.Equals(cmbOutputSignal))
            {
                AudioAnalysis.audioParam.output_signal_index = cmbOutputSignal.SelectedIndex;
                lmConfig.GetInstance().SaveToConfigFile();
                ReOutputSignal();
            }
        }

        /// <summary>
        /// Acts only when the radio button becomes checked while the RTA switch is on. When the
        /// switch is off, the choice is stored later, because TryStart reads rdo16Bit.Checked
        /// again.
        /// </summary>
        private void rdoAccuracy_CheckedChanged(object sender, EventArgs e)
        {
            RdoBox rdo = sender as RdoBox;
            if (rdo.Checked && chkRTASwitch.Checked)
            {
                if (rdo == rdo16Bit)
                {
                    AudioAnalysis.audioParam.samplingAccuracy = 16;
                }
                else if (rdo == rdo24Bit)
                {
                    AudioAnalysis.audioParam.samplingAccuracy = 24;
                }
                TryStart();
            }
        }

        /// <summary>
        /// Both sliders share this handler. The delay slider moves the buffer delay, and the
        /// magnitude slider moves the analyzer's offset.
        /// </summary>
        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            if (sender.Equals(sliderDelay))
            {
                UpdateDelay();
            }
            else if (sender.Equals(sliderMagOffset))
            {
                UpdateTransferMagOffset();
            }
        }

        /// <summary>
        /// A new Delay is built at the buffer's current rate. The slider value is taken as a sample
        /// count at that rate; a measured result waiting for Apply is kept.
        /// </summary>
        private void UpdateDelay()
        {
            Delay delay = new Delay(audioAnalysis._audioBuffer.Delay.fs);
            delay.delay = sliderDelay.v;

            audioAnalysis._audioBuffer.UpdateDelay(delay);
            CurrDelayBox.UpdateDelay(delay);
        }

        /// <summary>
        /// Takes the buffer's own Delay object and rescales it in place to the rate now shown. The
        /// slider is then reinitialised, because both its value and maxDelay can change with the
        /// rate.
        /// </summary>
        private void UpdateDelayWithSamplingRateChanged()
        {
            Delay delay = audioAnalysis._audioBuffer.Delay;
            int fs = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            delay.UpdateFs(fs);
            CurrDelayBox.UpdateDelay(delay);
            sliderDelay.Init((short)SliderDelayMax, (short)delay.delay);
        }
        /// <summary>
        /// Index to dB uses the same rule as GetMagOffsetLabel, so index 330 gives -3.0 dB. The
        /// config is saved only while the analyzer is on.
        /// </summary>
        private void UpdateTransferMagOffset()
        {
            float magOffset = sliderMagOffset.v * 0.1f + (-36);
            audioAnalysis._rta.magOffset = magOffset;
            if (audioAnalysis.isON)
            {
                lmConfig.GetInstance().SaveToConfigFile();
            }
        }

        /// <summary>
        /// Restarts capture with the parameters shown in the form. It returns false only when no
        /// capture device is selected. In that case a running analyzer is left suspended and the UI
        /// is not updated.
        /// </summary>
        private bool TryStart()
        {
            if (audioAnalysis.isON)
            {
                // Suspend, then WaitIdle, with fixed sleeps of 30 ms and 100 ms around it. These
                // separate stopping the running capture from changing its parameters below.
                audioAnalysis.Suspend();
                System.Threading.Thread.Sleep(30);
                audioAnalysis.WaitIdle();
                System.Threading.Thread.Sleep(100);
            }
            var record = cmbWaveInDevice.SelectedItem as CaptureDevice;
            if (record == null)
                return false;

            int sf = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];
            // The window-function and sample-size indices are taken straight from list positions.
            // The window cast depends on the combo order matching the WindowFunction enum.
            WindowFunction window = (WindowFunction)cmbWindowFunction.SelectedIndex;
            SamplingAccuracy sa = rdo16Bit.Checked? SamplingAccuracy.bits16 : SamplingAccuracy.bits24;
            int size_index = cmbSampleSize.SelectedIndex;

            AudioAnalysis.audioParam.inputDeviceDescription = record.description;
            AudioAnalysis.audioParam.samplingFreq = sf;
            AudioAnalysis.audioParam.windowFunction = window;
            AudioAnalysis.audioParam.samplingAccuracy = sa == SamplingAccuracy.bits16 ? (short)16 : (short)24;
            AudioAnalysis.audioParam.size_index = size_index;
            // Capture is marked as sweep input only while the generator is playing a pink sweep.
            // Any other case resets it to normal input.
            if (audioAnalysis._audioOutput.isPlaying && 
                AudioAnalysis.audioParam.output_signal_type == SignalType.PinkSweep)
            {
                AudioAnalysis.audioParam.inputSignal = Signal.Sweep;
            }
            else
            {
                AudioAnalysis.audioParam.inputSignal = Signal.Normal;
            }
            // audioParam is fully updated before UpdateParams and Resume read it. The capture
            // format repeats the rate and bit depth that were just stored.
            audioAnalysis.UpdateParams();

            CaptureFormat captureFormat = new CaptureFormat();
            captureFormat.sampleFreq = sf;
            captureFormat.sampleAccuracy = AudioAnalysis.audioParam.samplingAccuracy;

            // The capture panel is enabled and the config saved only if Resume succeeds. The pause
            // box is reset and listeners are notified either way.
            if (audioAnalysis.Resume(record, captureFormat))
            {
                panelCapture.Enabled = true;
                lmConfig.GetInstance().SaveToConfigFile();
            }

            chkBoxPause.Uncheck();
            chkBoxPause.Enabled = true;

            if (UpdateStatus != null)
            {
                UpdateStatus();
            }

            return true;
        }

        /// <summary>
        /// Sets the switch, pause box, level meter, delay panel and refresh button to match an
        /// analyzer state that was changed elsewhere. It does not itself start or stop capture.
        /// </summary>
        public void UpdateRTAState(Boolean isON)
        {
            if (isON)
            {
                chkRTASwitch.Check();
                chkBoxPause.Uncheck();
                chkBoxPause.Enabled = true;
                StartMeasSignalLevel();
                InitDelayPanel();
                btnRefreshInputDevice.Enabled = false;
                panelCapture.Enabled = true;
            }
            else
            {
                chkRTASwitch.Uncheck();
                chkBoxPause.Uncheck();
                chkBoxPause.Enabled = false;
                StopMeasSignalLevel();
                ResetDelayPanel();
                btnRefreshInputDevice.Enabled = true;
                panelCapture.Enabled = false;
            }
        }

        /// <summary>
        /// A single handler serves the RTA switch, the pause box and the reference-trace box. The
        /// trace branch stores the flag first, because InitRefTracePanel and UpdateEQPanelMode both
        /// read it.
        /// </summary>
        private void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            ChkBox chkBox = sender as ChkBox;
            if (chkBox == chkRTASwitch)
            {
                if (chkBox.Checked)
                {
                    TurnOn();
                }
                else
                {
                    TurnOff();
                }
            }
            else if (chkBox == chkBoxPause)
            {
                Pause();
            }
            else if (chkBox == chkBoxRefTrace)
            {
                isShowRefTrace = chkBoxRefTrace.Checked;
                InitRefTracePanel();
                UpdateEQPanelMode();
                if (isShowRefTrace)
                {
                    DoShowRefTrace();
                }
                else
                {
                    DoHideRefTrace();
                }
            }
        }

        /// <summary>
        /// Unchecking a radio button also raises this event, so only the newly checked button is
        /// acted on. The mode is set before the trace panel and EQ panel are refreshed, because
        /// both read rtaMode.
        /// </summary>
        private void rdoBox_CheckedChanged(object sender, EventArgs e)
        {
            RdoBox rdoBox = sender as RdoBox;
            if (rdoBox.Checked)
            {
                if (rdoBox == rdoBoxSpectrum)
                {
                    audioAnalysis.rtaMode = RTAMode.Spectrum;
                }
                else if (rdoBox == rdoBoxTransfer)
                {
                    audioAnalysis.rtaMode = RTAMode.Transfer;
                }
                InitRefTracePanel();
                UpdateEQPanelMode();
                if (isShowRefTrace)
                {
                    DoShowRefTrace();
                }
                else
                {
                    DoHideRefTrace();
                }
            }
        }

        #endregion

        #region 业务逻辑处理
        /// <summary>
        /// Capture is started first. The level meter, delay panel and EQ view are then enabled, and
        /// input-device refresh is blocked while capturing.
        /// </summary>
        public void TurnOn()
        {
            TryStart();
            StartMeasSignalLevel();
            InitDelayPanel();
            btnRefreshInputDevice.Enabled = false;
            UpdateEQPanelMode();
        }
        /// <summary>
        /// The reverse of TurnOn. When reference traces are shown, it redraws the display once
        /// after capture stops.
        /// </summary>
        public void TurnOff()
        {
            audioAnalysis.Suspend();
            StopMeasSignalLevel();
            StopMeasDelay();
            ResetDelayPanel();
            chkBoxPause.Uncheck();
            chkBoxPause.Enabled = false;
            btnRefreshInputDevice.Enabled = true;
            UpdateEQPanelMode();

            if (isShowRefTrace)
            {
                audioAnalysis.DoUpdateDisplay();
            }
            panelCapture.Enabled = false;

            //update State
            if (UpdateStatus != null)
            {
                UpdateStatus();
            }
        }
        /// <summary>
        /// Only flips the analyzer's pause flag. Capture stays set up, so unpausing needs no
        /// restart.
        /// </summary>
        private void Pause()
        {
            audioAnalysis.isPause = chkBoxPause.Checked;
        }
        #endregion

        #region 电平估计
        /// <summary>
        /// The event source passes the level data as the sender. The cast yields null if another
        /// sender type is used.
        /// </summary>
        public void UpdateSignalLevelUI(object sender, EventArgs e)
        {
            UpdateSignalLevelHandler(sender as StereoLevel);
        }
        /// <summary>
        /// Calls coming from a non-UI thread queue themselves again with BeginInvoke and return at
        /// once. The meter is only touched on the UI thread.
        /// </summary>
        private void UpdateSignalLevelHandler(StereoLevel stereo)
        {
            if (this.InvokeRequired)
            {
                SignalLevelHandler handler = UpdateSignalLevelHandler;
                this.BeginInvoke(handler, new object[] { stereo });
                return;
            }

            UpdateSignalLevel(stereo);
        }
        private void UpdateSignalLevel(StereoLevel stereo)
        {
            signalLevelPanel.UpdateLevel(stereo.leftCh, stereo.rightCh);
        }

        private void StopMeasSignalLevel()
        {
            signalLevelPanel.DoNotUpdateLevel();
        }

        private void StartMeasSignalLevel()
        {
            signalLevelPanel.AllowUpdateLevel();
        }
        #endregion

        #region 延时估计
        /// <summary>
        /// A single click handler serves the measure, apply and decline buttons, chosen by sender.
        /// </summary>
        private void buttonDelay_Click(object sender, EventArgs e)
        {
            if (sender.Equals(buttonDelay))
            {
                StartMeasDelay();
            }
            else if (sender.Equals(buttonApplyMeasResult))
            {
                ApplyMeasDelayResult();
            }
            else if (sender.Equals(buttonDeclineMeasResult))
            {
                DeclineMeasDelayResult();
            }
        }

        /// <summary>
        /// Ignored while the analyzer is off. All three delay buttons stay disabled until
        /// CompleteMeasDelay receives a result.
        /// </summary>
        private void StartMeasDelay()
        {
            if (!audioAnalysis.isON)
            {
                return;
            }
            buttonDelay.Enabled = false;
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            MeasDelayBox.Clear();

            // The progress range is the measurement buffer length less half an FFT frame when it
            // is longer than that. For example, 100000 samples with fftSize 32768 gives 100000 -
            // 16384 = 83616.
            int progressMax = audioAnalysis._audioBuffer.measDelayAudioDataBuffer.audioLength;

            if (progressMax > AudioAnalysis.audioParam.fftSize / 2)
            {
                progressMax -= AudioAnalysis.audioParam.fftSize / 2;
            }

            progressBarMeasDelay.Maximum = progressMax;
            progressBarMeasDelay.Value = 0;

            audioAnalysis._audioBuffer.StartRecvDataToMeasDelay();
        }
        /// <summary>
        /// Pushes the kept measurement into the buffer and the current-delay box, and sets the
        /// slider's initV to its sample count. It does nothing visible beyond resetting the panel
        /// if no result has arrived.
        /// </summary>
        private void ApplyMeasDelayResult()
        {
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            progressBarMeasDelay.Value = 0;
            MeasDelayBox.Clear();
            if (currMeasResult != null)
            {
                this.sliderDelay.initV = (short)currMeasResult.delay;
                audioAnalysis._audioBuffer.UpdateDelay(currMeasResult);
                CurrDelayBox.UpdateDelay(currMeasResult);
            }
        }
        private void DeclineMeasDelayResult()
        {
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            progressBarMeasDelay.Value = 0;
            MeasDelayBox.Clear();
        }
        public void MeasDelayComplete(object sender, EventArgs e)
        {
            MeasDelayCompleteHandler(sender as Delay);
        }

        /// <summary>
        /// Same UI-thread hand-off as the level callback, here for the measured Delay.
        /// </summary>
        private void MeasDelayCompleteHandler(Delay dr)
        {
            if (this.InvokeRequired)
            {
                DelayHandler handler = MeasDelayCompleteHandler;
                this.BeginInvoke(handler, new object[] { dr });
                return;
            }

            CompleteMeasDelay(dr);
        }

        /// <summary>
        /// Latest measured delay waiting for Apply. It is replaced by each completed measurement.
        /// </summary>
        private Delay currMeasResult = null;
        /// <summary>
        /// Results that arrive after the analyzer was turned off are dropped. Otherwise the result
        /// is stored, shown, and Apply and Decline are enabled.
        /// </summary>
        private void CompleteMeasDelay(Delay delay)
        {
            if (!audioAnalysis.isON)
            {
                return;
            }
            currMeasResult = delay;
            buttonDelay.Enabled = true;
            buttonApplyMeasResult.Enabled = true;
            buttonDeclineMeasResult.Enabled = true;
            MeasDelayBox.UpdateDelay(currMeasResult);
        }

        /// <summary>
        /// The delay panel is reset first, then only the measure button is enabled, so no old
        /// result can be applied after a restart.
        /// </summary>
        private void InitDelayPanel()
        {
            ResetDelayPanel();
            buttonDelay.Enabled = true;
        }
        private void ResetDelayPanel()
        {
            buttonDelay.Enabled = false;
            progressBarMeasDelay.Value = 0;
            buttonApplyMeasResult.Enabled = false;
            buttonDeclineMeasResult.Enabled = false;
            MeasDelayBox.Clear();
        }
        private void StopMeasDelay()
        {
        }
        #endregion

        #region 进度估计
        public void UpdateRecvDataProgressUI(object sender, EventArgs e)
        {
            UpdateRecvDataProgressHandler(sender as MeasDelayAudioDataBuffer);
        }

        /// <summary>
        /// Progress updates cross to the UI thread in the same way as the other callbacks.
        /// </summary>
        private void UpdateRecvDataProgressHandler(MeasDelayAudioDataBuffer buffer)
        {
            if (this.InvokeRequired)
            {
                RecvDataProgressHandler handler = UpdateRecvDataProgressHandler;
                this.BeginInvoke(handler, new object[] { buffer });
                return;
            }

            UpdateRecvDataProgress(buffer);
        }

        /// <summary>
        /// The received length is clamped because ProgressBar.Value throws when set above Maximum,
        /// and the maximum was shortened by half an FFT frame in StartMeasDelay.
        /// </summary>
        private void UpdateRecvDataProgress(MeasDelayAudioDataBuffer buffer)
        {
            int recvLength = buffer.recvDataLength;
            if (recvLength > progressBarMeasDelay.Maximum)
            {
                recvLength = progressBarMeasDelay.Maximum;
            }

            progressBarMeasDelay.Value = recvLength;
        }
        #endregion

        #region 输出信号
        /// <summary>
        /// Regenerates the output only when it is already playing, so changing settings never
        /// starts the generator by itself.
        /// </summary>
        private void ReOutputSignal()
        {
            if (audioAnalysis._audioOutput.isPlaying)
            {
                audioAnalysis._audioOutput.StopOutput();
                OutputSignal();
            }
        }

        private void udbSignalLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReOutputSignal();
        }

        private void paramSignalLevel_ValueChanged(object sender, EventArgs e)
        {
            ReOutputSignal();
        }

        /// <summary>
        /// Checking the box starts the output. Unchecking it stops output and unlocks the output
        /// refresh button and window-function list.
        /// </summary>
        private void chkOutputSignal_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOutputSignal.Checked)
            {
                OutputSignal();
            }
            else
            {
                audioAnalysis._audioOutput.StopOutput();
                btnRefreshOutputDevice.Enabled = true;
                cmbWindowFunction.Enabled = true;
                // A stopped sweep restarts capture, so TryStart switches back to normal input; the
                // pause state is kept as OutputSignalFromGenerator keeps it.
                if (audioAnalysis.isON && AudioAnalysis.audioParam.inputSignal == Signal.Sweep)
                {
                    bool isPause = audioAnalysis.isPause;
                    TryStart();
                    if (isPause)
                    {
                        audioAnalysis.isPause = isPause;
                        this.chkBoxPause.Check();
                    }
                }
            }
        }

        /// <summary>
        /// While pink sweep is playing, the window-function list is locked. When the generator
        /// fails to start, the box is unchecked again.
        /// </summary>
        private void OutputSignal()
        {
            if (OutputSignalFromGenerator())
            {
                cmbWindowFunction.Enabled = AudioAnalysis.audioParam.output_signal_type == SignalType.PinkNoise;
                chkOutputSignal.Check();
                btnRefreshOutputDevice.Enabled = false;

                // The output device's description is saved so RefreshOutputDevice can select the
                // same device next time.
                OutputDevice device = cmbWaveOutDevice.SelectedItem as OutputDevice;
                if (device != null)
                {
                    AudioAnalysis.audioParam.outputDeviceDescription = device.description;
                    lmConfig.GetInstance().SaveToConfigFile();
                }
            }
            else
            {
                cmbWindowFunction.Enabled = true;
                chkOutputSignal.Uncheck();
            }
        }

        /// <summary>
        /// 输出音频信号
        /// </summary>
        /// <returns></returns>
        private bool OutputSignalFromGenerator()
        {
            OutputDevice device = cmbWaveOutDevice.SelectedItem as OutputDevice;
            int sf = AudioAnalysis.sampleFreqDict[cmbSamplingRate.Text];

            FFTSize sample_size = GetCurrFFTSizeFromUI();
            if (device != null && audioAnalysis._audioOutput.Init(device, sf))
            {
                short level = (short)(paramSignalLevel.v + (-96));
                short[] signal = null;
                // The signal type comes from the list position. Pink noise is a fixed 262144
                // samples, and the sweep length follows the FFT size chosen in the UI.
                SignalType signalType = (SignalType)cmbOutputSignal.SelectedIndex;

                if (signalType == SignalType.PinkNoise)
                {
                    signal = SignalGenerator.GenPinkNoiseSignal(262144, level);
                }
                else
                {
                    signal = SignalGenerator.GenPinkSweepSignal(sample_size, level);
                }

                audioAnalysis._audioOutput.OutputSignal(signal);

                // Capture is restarted so TryStart sees the new output type. TryStart clears the
                // pause box, so a paused analyzer is paused again afterwards.
                if (audioAnalysis.isON)
                {
                    //重新开始采样
                    bool isPause = audioAnalysis.isPause;
                    TryStart();
                    if (isPause)
                    {
                        audioAnalysis.isPause = isPause;
                        this.chkBoxPause.Check();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The list positions 0, 1 and 2 hold 32K, 16K and 8K. Any other index, including -1 with
        /// nothing selected, falls back to 32K.
        /// </summary>
        private FFTSize GetCurrFFTSizeFromUI()
        {
            switch(cmbSampleSize.SelectedIndex)
            {
                case 0:
                    return FFTSize.FFTSize32K;
                case 1:
                    return FFTSize.FFTSize16K;
                case 2:
                    return FFTSize.FFTSize8K;
            }

            return FFTSize.FFTSize32K;

        }
        #endregion

        #region 刷新设备
        private void btnRefreshDevice_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnRefreshInputDevice))
            {
                RefreshInputDevice();
            }
            else if (sender.Equals(btnRefreshOutputDevice))
            {
                RefreshOutputDevice();
            }
        }

        /// <summary>
        /// Reloads the capture devices and reselects the one whose description matches the saved
        /// one. If several match, the last one wins. If none match, the first is selected. With no
        /// devices at all, the RTA switch is disabled.
        /// </summary>
        private void RefreshInputDevice()
        {
            cmbWaveInDevice.Items.Clear();
            List<CaptureDevice> captures = DSAudioIn.GetCaptureDevicesInfo();
            if (captures.Count > 0)
            {
                foreach (CaptureDevice capture in captures)
                {
                    cmbWaveInDevice.Items.Add(capture);
                    if (capture.description == AudioAnalysis.audioParam.inputDeviceDescription)
                    {
                        cmbWaveInDevice.SelectedItem = capture;
                    }
                }
                if (cmbWaveInDevice.SelectedItem == null)
                {
                    cmbWaveInDevice.SelectedIndex = 0;
                }
                chkRTASwitch.Enabled = true;
            }
            else
            {
                chkRTASwitch.Enabled = false;
            }
        }

        /// <summary>
        /// Same selection rule for output devices. With no devices, the output on/off box is
        /// disabled.
        /// </summary>
        private void RefreshOutputDevice()
        {
            cmbWaveOutDevice.Items.Clear();
            List<OutputDevice> players = AudioOut.GetOutputDevicesInfo();
            if (players.Count > 0)
            {
                foreach (OutputDevice player in players)
                {
                    cmbWaveOutDevice.Items.Add(player);
                    if (player.description == AudioAnalysis.audioParam.outputDeviceDescription)
                    {
                        cmbWaveOutDevice.SelectedItem = player;
                    }
                }
                if (cmbWaveOutDevice.SelectedItem == null)
                {
                    cmbWaveOutDevice.SelectedIndex = 0;
                }
                chkOutputSignal.Enabled = true;
            }
            else
            {
                chkOutputSignal.Enabled = false;
            }
        }
        #endregion

        #region 图形参数设置
        /// <summary>
        /// Radio buttons that become unchecked are ignored. Channel maps go to UpdateDisplayMap and
        /// redraw only when the analyzer is on and paused. Frequency-response maps go to
        /// UpdateFreqRespMap and redraw when reference traces are shown. Every accepted change is
        /// saved.
        /// </summary>
        private void rdoGraph_CheckedChanged(object sender, EventArgs e)
        {
            RdoBox rdo = sender as RdoBox;
            if (!rdo.Checked)
                return;

            if (rdo == rdoDoubleCh)
            {
                AudioAnalysis.audioParam.displayMap = SpectrumMap.DoubleCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.displayMap);
            }
            else if (rdo == rdoLeftCh)
            {
                AudioAnalysis.audioParam.displayMap = SpectrumMap.LeftCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.displayMap);
            }
            else if (rdo == rdoRightCh)
            {
                AudioAnalysis.audioParam.displayMap = SpectrumMap.RightCh;
                audioAnalysis.UpdateDisplayMap(AudioAnalysis.audioParam.displayMap);
            }
            else if (rdo == rdoAmpAndPhaseResp)
            {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.AmpRespAndPhaseResp;
            }
            else if (rdo == rdoAmpResp)
            {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.AmpResp;
            }
            else if (rdo == rdoPhaseResp)
            {
                AudioAnalysis.audioParam.freqRespMap = FreqRespMap.PhaseResp;
            }

            if (rdo == rdoDoubleCh || rdo == rdoLeftCh || rdo == rdoRightCh)
            {
                if (audioAnalysis.isON && audioAnalysis.isPause)
                {
                    audioAnalysis.DoUpdateDisplay();
                }
            }
            else if (rdo == rdoAmpAndPhaseResp || rdo == rdoAmpResp || rdo == rdoPhaseResp)
            {
                audioAnalysis.UpdateFreqRespMap(AudioAnalysis.audioParam.freqRespMap);
                if (isShowRefTrace)
                {
                    audioAnalysis.DoUpdateDisplay();
                }
            }
            lmConfig.GetInstance().SaveToConfigFile();
        }
        #endregion

        #region 参考曲线           
        /// <summary>
        /// Maps a group number to its control. Any value not listed falls back to group A.
        /// </summary>
        private TraceGroup GetGroup(RefTraceGroupNum gn)
        {
            switch (gn)
            {
                case RefTraceGroupNum.GroupA:
                    return traceGroupA;
                case RefTraceGroupNum.GroupB:
                    return traceGroupB;
                case RefTraceGroupNum.GroupC:
                    return traceGroupC;
                case RefTraceGroupNum.GroupD:
                    return traceGroupD;
                case RefTraceGroupNum.GroupE:
                    return traceGroupE;
            }
            return traceGroupA;
        }
        /// <summary>
        /// Enables the five group controls from the show flag, then picks the active group. It
        /// keeps the current group if that group is shown, otherwise it moves to the first shown
        /// group in all_group order. If no group is shown, capture and delete stay disabled.
        /// </summary>
        private void InitRefTracePanel()
        {
            chkBoxRefTrace.UpdateCheck(isShowRefTrace);
            traceGroupA.Enabled = this.isShowRefTrace;
            traceGroupB.Enabled = this.isShowRefTrace;
            traceGroupC.Enabled = this.isShowRefTrace;
            traceGroupD.Enabled = this.isShowRefTrace;
            traceGroupE.Enabled = this.isShowRefTrace;

            btnCapture.Enabled = false;
            BtnDeleteEnabled = false;

            traceGroupA.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupA));
            traceGroupB.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupB));
            traceGroupC.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupC));
            traceGroupD.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupD));
            traceGroupE.UpdateGroupTraceUI(refTrace.GetGroup(RefTraceGroupNum.GroupE));

            if (isShowRefTrace)
            {
                if (refTrace.GetCurrGroup().isShow)
                {
                    GetGroup(refTrace.CurrGroup).isActive = true;
                    btnCapture.Enabled = true;
                    if (refTrace.GetCurrGroup().CurrTraceIsValid)
                    {
                        BtnDeleteEnabled = true;
                    }
                }
                else
                {
                    foreach (RefTraceGroupNum gn in RefTraceBase.all_group)
                    {
                        if (refTrace.GetGroup(gn).isShow)
                        {
                            refTrace.CurrGroup = gn;
                            GetGroup(gn).isActive = true;
                            btnCapture.Enabled = true;
                            if (refTrace.GetGroup(gn).CurrTraceIsValid)
                            {
                                BtnDeleteEnabled = true;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Showing a group makes it current and draws it once. Hiding a group disables capture and
        /// delete, then hands the current role to the first still-shown group, if any, before
        /// redrawing.
        /// </summary>
        public void GroupShowChanged(object sender, EventArgs e)
        {
            ShowChangedEventArgs args = e as ShowChangedEventArgs;
            refTrace.GetGroup(args._gn).isShow = args._isShow;

            GetGroup(args._gn).isActive = args._isShow;

            if (args._isShow)
            {
                refTrace.CurrGroup = args._gn;
                btnCapture.Enabled = true;
                BtnDeleteEnabled = refTrace.GetCurrGroup().CurrTraceIsValid;

                audioAnalysis.RunOnceDisplay();
            }
            else
            {
                btnCapture.Enabled = false;
                BtnDeleteEnabled = false;
                foreach (RefTraceGroupNum gn in RefTraceBase.all_group)
                {
                    if (refTrace.GetGroup(gn).isShow)
                    {
                        refTrace.CurrGroup = gn;
                        GetGroup(gn).isActive = true;
                        btnCapture.Enabled = true;
                        BtnDeleteEnabled = refTrace.GetGroup(gn).CurrTraceIsValid;
                        break;
                    }
                }
                audioAnalysis.DoUpdateDisplay();
            }
        }

        /// <summary>
        /// Picking a slot in a group forces that group to be shown and current. A slot that holds a
        /// valid trace is flagged and drawn once. An empty slot has its graphic data cleared and
        /// the display redrawn.
        /// </summary>
        public void GroupCurrIndexChanged(object sender, EventArgs e)
        {
            GroupCurrIndexChangedEventArgs args = e as GroupCurrIndexChangedEventArgs;
            GetGroup(args._gn).isActive = true;
            GetGroup(args._gn).isShowGroup = true;
            refTrace.CurrGroup = args._gn;
            refTrace.GetGroup(args._gn).isShow = true;
            refTrace.GetGroup(args._gn).currIndex = args._currIndex;
            btnCapture.Enabled = true;
            BtnDeleteEnabled = refTrace.GetGroup(args._gn).CurrTraceIsValid;
            if (refTrace.GetGroup(args._gn).CurrTraceIsValid)
            {
                refTrace.GetGroup(args._gn).isNeedToUpdate = true;
                audioAnalysis.RunOnceDisplay();
            }
            else
            {
                refTrace.GetGroup(args._gn).ClearGraphicData();
                audioAnalysis.DoUpdateDisplay();
            }
        }


        public void buttonTrace_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnCapture))
            {
                CaptureTrace();
            }
            else if (sender.Equals(btnDelete))
            {
                DeleteTrace();
            }
        }

        /// <summary>
        /// In spectrum mode a single channel must be chosen. Two-channel display asks through a
        /// dialog, where None cancels. Right-only display uses the right channel, and any other
        /// case uses the left. Transfer mode captures without a channel choice.
        /// </summary>
        private void CaptureTrace()
        {
            if (audioAnalysis.rtaMode == RTAMode.Spectrum)
            {
                if (refTrace.GetCurrGroup().isShow)
                {
                    AudioChannel ch = AudioChannel.LeftCh;
                    if (AudioAnalysis.audioParam.displayMap == SpectrumMap.DoubleCh)
                    {
                        FormSelectChannel formSelectChannel = new FormSelectChannel(btnCapture);
                        SelectChannel c = formSelectChannel.ShowDialog();
                        if (c == SelectChannel.LeftCh)
                        {
                            ch = AudioChannel.LeftCh;
                        }
                        else if (c == SelectChannel.RightCh)
                        {
                            ch = AudioChannel.RightCh;
                        }
                        else if (c == SelectChannel.None)
                        {
                            return;
                        }
                    }
                    else if (AudioAnalysis.audioParam.displayMap == SpectrumMap.RightCh)
                    {
                        ch = AudioChannel.RightCh;
                    }
                    audioAnalysis.CaptureSpectrum(refTrace.CurrGroup, ch);
                    GetGroup(refTrace.CurrGroup).UpdateCurrTrace(true);
                    BtnDeleteEnabled = true;
                }
            }
            else
            {
                if (refTrace.GetCurrGroup().isShow)
                {
                    audioAnalysis.CaptureTransfer(refTrace.CurrGroup);
                    GetGroup(refTrace.CurrGroup).UpdateCurrTrace(true);
                    BtnDeleteEnabled = true;
                }
            }
        }
        /// <summary>
        /// Erases the current group's current trace, then turns off delete and clears the comment
        /// before redrawing.
        /// </summary>
        private void DeleteTrace()
        {
            audioAnalysis.EraseTrace(refTrace.CurrGroup);
            GetGroup(refTrace.CurrGroup).UpdateCurrTrace(false);
            BtnDeleteEnabled = false;
            audioAnalysis.DoUpdateDisplay();
        }

        /// <summary>
        /// This property is write-only. It also enables the comment box and, when enabling, loads
        /// the current trace's comment; when disabling, it clears the comment.
        /// </summary>
        private bool BtnDeleteEnabled
        {
            set
            {
                btnDelete.Enabled = value;
                txtTraceComment.Enabled = value;
                if (value)
                {
                    if (refTrace.GetCurrGroup().GetCurrTrace().isValid)
                    {
                        UpdateTraceComment(refTrace.GetCurrGroup().GetCurrTrace().comment);
                    }
                }
                else
                {
                    UpdateTraceComment(string.Empty);
                }
            }
        }

        /// <summary>
        /// The change handler is detached while the text is set from code. Otherwise loading a
        /// comment would write it straight back into the trace.
        /// </summary>
        private void UpdateTraceComment(string comment)
        {
            txtTraceComment.TextChanged -= txtTraceComment_TextChanged;
            txtTraceComment.Text = comment;
            txtTraceComment.TextChanged += txtTraceComment_TextChanged;
        }
        /// <summary>
        /// Typed text is stored only when the current slot holds a valid trace, so text entered in
        /// an empty slot is not kept.
        /// </summary>
        private void txtTraceComment_TextChanged(object sender, EventArgs e)
        {
            if (refTrace.GetCurrGroup().GetCurrTrace().isValid)
            {
                refTrace.GetCurrGroup().GetCurrTrace().comment = txtTraceComment.Text;
            }
        }
        #endregion

        #region 对用户界面的改变
        /// <summary>
        /// The EQ panel shows the analyzer view for the current mode whenever the RTA switch is on
        /// or reference traces are shown. In every other case it shows the EQ view.
        /// </summary>
        private void UpdateEQPanelMode()
        {
            if (audioAnalysis.rtaMode == RTAMode.Spectrum)
            {
                if (chkRTASwitch.Checked || refTrace.isShowRefTrace)
                {
                    EQPanel.displayMode = DisplayMode.RTA_SPECTRUM;
                }
                else
                {
                    EQPanel.displayMode = DisplayMode.EQ;
                }
            }
            else
            {
                if (chkRTASwitch.Checked || refTrace.isShowRefTrace)
                {
                    EQPanel.displayMode = DisplayMode.RTA_TRANSFER;
                }
                else
                {
                    EQPanel.displayMode = DisplayMode.EQ;
                }
            }
        }

        /// <summary>
        /// The redraw flag is always set. An extra one-off draw is done only when capture is
        /// stopped or paused.
        /// </summary>
        private void DoShowRefTrace()
        {
            if (audioAnalysis.isON)
            {
                if (audioAnalysis.isPause)
                {
                    audioAnalysis.SetUpdateRefTrace();
                    audioAnalysis.RunOnceDisplay();
                }
                else
                {
                    audioAnalysis.SetUpdateRefTrace();
                }
            }
            else
            {
                audioAnalysis.SetUpdateRefTrace();
                audioAnalysis.RunOnceDisplay();
            }
        }
        private void DoHideRefTrace()
        {
            audioAnalysis.DoUpdateDisplay();
        }
        #endregion

        #region 重描绘
        /// <summary>
        /// One pixel is taken off width and height so the right and bottom border lines are drawn
        /// inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rect = this.ClientRectangle;
            rect.Height = this.Height - 1;
            rect.Width = this.Width - 1;

            RoundRectangle round_rect = new RoundRectangle(rect,
                new CornerRadius(1));

            GDIHelper.DrawPathBorder(e.Graphics, round_rect);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Builds and positions every control. It also wires the designer-attached handlers for the
        /// radio buttons, sliders, signal-level parameter, buttons and output box; the combo boxes
        /// and the RTA, pause and trace boxes are wired later in RegisterEvents.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormAudioAnalysisSetting));
            this.panelRTASelect = new Panel();
            this.lmCaption = new lmCaption();
            this.panelRefTrace = new lmPanelWithLabel();
            this.btnDelete = new MButton();
            this.txtTraceComment = new TextBox();
            this.panelCapture = new Panel();
            this.btnCapture = new MButton();
            this.traceGroupC = new TraceGroup();
            this.traceGroupE = new TraceGroup();
            this.traceGroupD = new TraceGroup();
            this.traceGroupA = new TraceGroup();
            this.traceGroupB = new TraceGroup();
            this.chkBoxRefTrace = new ChkBox();
            this.chkBoxPause = new ChkBox();
            this.chkRTASwitch = new ChkBox();
            this.rdoBoxTransfer = new RdoBox();
            this.rdoBoxSpectrum = new RdoBox();
            this.panelSignalGenerator = new lmPanelWithLabel();
            this.labelSignalLevel = new MLabel();
            this.paramSignalLevel = new MParam();
            this.labelSignalType = new MLabel();
            this.chkOutputSignal = new ChkBox();
            this.cmbOutputSignal = new lmComboBox();
            this.panelLevel = new lmPanelWithLabel();
            this.labelRightChLevel = new MLabel();
            this.labelLeftChLevel = new MLabel();
            this.signalLevelPanel = new SignalLevelPanel();
            this.panelDelay = new lmPanelWithLabel();
            this.labelDelay = new MLabel();
            this.sliderDelay = new MHSlider();
            this.labelMeasDelayResult = new MLabel();
            this.buttonDeclineMeasResult = new MButton();
            this.buttonApplyMeasResult = new MButton();
            this.buttonDelay = new MButton();
            this.CurrDelayBox = new DelayBox();
            this.MeasDelayBox = new DelayBox();
            this.progressBarMeasDelay = new ProgressBar();
            this.panelRTAParams = new lmPanelWithLabel();
            this.labelFreqResp = new MLabel();
            this.labelMagOffset = new MLabel();
            this.labelSpectrumGraph = new MLabel();
            this.labelScale = new MLabel();
            this.labelWindowFunction = new MLabel();
            this.labelSamplingSize = new MLabel();
            this.sliderMagOffset = new MSliderParam();
            this.panel4 = new Panel();
            this.rdoPhaseResp = new RdoBox();
            this.rdoAmpAndPhaseResp = new RdoBox();
            this.rdoAmpResp = new RdoBox();
            this.panel3 = new Panel();
            this.rdoRightCh = new RdoBox();
            this.rdoDoubleCh = new RdoBox();
            this.rdoLeftCh = new RdoBox();
            this.cmbScale = new lmComboBox();
            this.cmbWindowFunction = new lmComboBox();
            this.cmbSampleSize = new lmComboBox();
            this.panelDevice = new lmPanelWithLabel();
            this.labelSamplingAccuracy = new MLabel();
            this.labelSamplingRate = new MLabel();
            this.labelWaveOut = new MLabel();
            this.labelWaveIn = new MLabel();
            this.btnRefreshOutputDevice = new BtnBase();
            this.btnRefreshInputDevice = new BtnBase();
            this.cmbWaveInDevice = new lmComboBox();
            this.panel1 = new Panel();
            this.rdo24Bit = new RdoBox();
            this.rdo16Bit = new RdoBox();
            this.cmbSamplingRate = new lmComboBox();
            this.cmbWaveOutDevice = new lmComboBox();
            this.panelRTASelect.SuspendLayout();
            this.panelRefTrace.SuspendLayout();
            this.panelCapture.SuspendLayout();
            this.panelSignalGenerator.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelDelay.SuspendLayout();
            this.panelRTAParams.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRTASelect
            // 
            this.panelRTASelect.Controls.Add(this.rdoBoxTransfer);
            this.panelRTASelect.Controls.Add(this.rdoBoxSpectrum);
            this.panelRTASelect.Location = new System.Drawing.Point(726, 39);
            this.panelRTASelect.Name = "panelRTASelect";
            this.panelRTASelect.Size = new System.Drawing.Size(354, 46);
            this.panelRTASelect.TabIndex = 22;
            // 
            // lmCaption
            // 
            this.lmCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmCaption.BackgroundImage = (Image)resources.GetObject("lmCaption.BackgroundImage");
            this.lmCaption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lmCaption.isCanClose = true;
            this.lmCaption.isCanMaximize = false;
            this.lmCaption.isCanMinimize = false;
            this.lmCaption.isShowLogo = false;
            this.lmCaption.Location = new System.Drawing.Point(0, 0);
            this.lmCaption.Name = "lmCaption";
            this.lmCaption.Size = new System.Drawing.Size(1094, 30);
            this.lmCaption.TabIndex = 26;
            // 
            // panelRefTrace
            // 
            this.panelRefTrace.borderVisibleBottom = true;
            this.panelRefTrace.borderVisibleLeft = true;
            this.panelRefTrace.borderVisibleRight = true;
            this.panelRefTrace.borderVisibleTop = true;
            this.panelRefTrace.Controls.Add(this.btnDelete);
            this.panelRefTrace.Controls.Add(this.txtTraceComment);
            this.panelRefTrace.Controls.Add(this.panelCapture);
            this.panelRefTrace.Controls.Add(this.traceGroupC);
            this.panelRefTrace.Controls.Add(this.traceGroupE);
            this.panelRefTrace.Controls.Add(this.traceGroupD);
            this.panelRefTrace.Controls.Add(this.traceGroupA);
            this.panelRefTrace.Controls.Add(this.traceGroupB);
            this.panelRefTrace.Controls.Add(this.chkBoxRefTrace);
            this.panelRefTrace.ForeColor = System.Drawing.Color.White;
            this.panelRefTrace.isShowLabel = true;
            this.panelRefTrace.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelRefTrace.Location = new System.Drawing.Point(15, 429);
            this.panelRefTrace.Name = "panelRefTrace";
            this.panelRefTrace.Size = new System.Drawing.Size(1065, 76);
            this.panelRefTrace.TabIndex = 25;
            this.panelRefTrace.Text = "参考曲线";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.backDisabled = Properties.Resources.btn_disabled;
            this.btnDelete.backHover = Properties.Resources.btn_hover;
            this.btnDelete.backNormal = Properties.Resources.btn_normal;
            this.btnDelete.backPressed = Properties.Resources.btn_pressed;
            this.btnDelete.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.isStretch = false;
            this.btnDelete.Location = new System.Drawing.Point(968, 44);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 20);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "Decline";
            this.btnDelete.userGDIPaint = true;
            this.btnDelete.Click += new System.EventHandler(this.buttonTrace_Click);
            // 
            // txtTraceComment
            // 
            this.txtTraceComment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.txtTraceComment.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTraceComment.Location = new System.Drawing.Point(871, 8);
            this.txtTraceComment.Name = "txtTraceComment";
            this.txtTraceComment.Size = new System.Drawing.Size(184, 26);
            this.txtTraceComment.TabIndex = 19;
            this.txtTraceComment.TextChanged += new System.EventHandler(this.txtTraceComment_TextChanged);
            // 
            // panelCapture
            // 
            this.panelCapture.Controls.Add(this.btnCapture);
            this.panelCapture.Enabled = false;
            this.panelCapture.Location = new System.Drawing.Point(871, 40);
            this.panelCapture.Margin = new System.Windows.Forms.Padding(0);
            this.panelCapture.Name = "panelCapture";
            this.panelCapture.Size = new System.Drawing.Size(88, 28);
            this.panelCapture.TabIndex = 18;
            // 
            // btnCapture
            // 
            this.btnCapture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCapture.BackColor = System.Drawing.Color.Transparent;
            this.btnCapture.backDisabled = Properties.Resources.btn_disabled;
            this.btnCapture.backHover = Properties.Resources.btn_hover;
            this.btnCapture.backNormal = Properties.Resources.btn_normal;
            this.btnCapture.backPressed = Properties.Resources.btn_pressed;
            this.btnCapture.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnCapture.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCapture.ForeColor = System.Drawing.Color.Black;
            this.btnCapture.isStretch = false;
            this.btnCapture.Location = new System.Drawing.Point(0, 4);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(88, 20);
            this.btnCapture.TabIndex = 18;
            this.btnCapture.Text = "Apply";
            this.btnCapture.userGDIPaint = true;
            this.btnCapture.Click += new System.EventHandler(this.buttonTrace_Click);
            // 
            // traceGroupC
            // 
            this.traceGroupC.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupC.group = RefTraceGroupNum.GroupC;
            this.traceGroupC.isActive = false;
            this.traceGroupC.isShowGroup = false;
            this.traceGroupC.Location = new System.Drawing.Point(402, 37);
            this.traceGroupC.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupC.Name = "traceGroupC";
            this.traceGroupC.Size = new System.Drawing.Size(153, 36);
            this.traceGroupC.TabIndex = 17;
            // 
            // traceGroupE
            // 
            this.traceGroupE.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupE.group = RefTraceGroupNum.GroupE;
            this.traceGroupE.isActive = false;
            this.traceGroupE.isShowGroup = false;
            this.traceGroupE.Location = new System.Drawing.Point(714, 37);
            this.traceGroupE.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupE.Name = "traceGroupE";
            this.traceGroupE.Size = new System.Drawing.Size(153, 36);
            this.traceGroupE.TabIndex = 16;
            // 
            // traceGroupD
            // 
            this.traceGroupD.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupD.group = RefTraceGroupNum.GroupD;
            this.traceGroupD.isActive = false;
            this.traceGroupD.isShowGroup = false;
            this.traceGroupD.Location = new System.Drawing.Point(558, 37);
            this.traceGroupD.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupD.Name = "traceGroupD";
            this.traceGroupD.Size = new System.Drawing.Size(153, 36);
            this.traceGroupD.TabIndex = 16;
            // 
            // traceGroupA
            // 
            this.traceGroupA.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupA.group = RefTraceGroupNum.GroupA;
            this.traceGroupA.isActive = false;
            this.traceGroupA.isShowGroup = false;
            this.traceGroupA.Location = new System.Drawing.Point(90, 37);
            this.traceGroupA.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupA.Name = "traceGroupA";
            this.traceGroupA.Size = new System.Drawing.Size(153, 36);
            this.traceGroupA.TabIndex = 17;
            // 
            // traceGroupB
            // 
            this.traceGroupB.BackColor = System.Drawing.Color.Transparent;
            this.traceGroupB.group = RefTraceGroupNum.GroupB;
            this.traceGroupB.isActive = false;
            this.traceGroupB.isShowGroup = false;
            this.traceGroupB.Location = new System.Drawing.Point(246, 37);
            this.traceGroupB.Margin = new System.Windows.Forms.Padding(48, 24, 48, 24);
            this.traceGroupB.Name = "traceGroupB";
            this.traceGroupB.Size = new System.Drawing.Size(153, 36);
            this.traceGroupB.TabIndex = 16;
            // 
            // chkBoxRefTrace
            // 
            this.chkBoxRefTrace.autoCheck = true;
            this.chkBoxRefTrace.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxRefTrace.Checked = false;
            this.chkBoxRefTrace.checkedBack = Properties.Resources.ref_trace_on;
            this.chkBoxRefTrace.CornerRadius = 16;
            this.chkBoxRefTrace.disabledBack = Properties.Resources.ref_trace_disabled;
            this.chkBoxRefTrace.IgnoreDisabled = false;
            this.chkBoxRefTrace.Location = new System.Drawing.Point(8, 36);
            this.chkBoxRefTrace.Name = "chkBoxRefTrace";
            this.chkBoxRefTrace.Size = new System.Drawing.Size(78, 32);
            this.chkBoxRefTrace.TabIndex = 14;
            this.chkBoxRefTrace.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.chkBoxRefTrace.uncheckedBack = Properties.Resources.ref_trace_off;
            // 
            // chkBoxPause
            // 
            this.chkBoxPause.autoCheck = true;
            this.chkBoxPause.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxPause.Checked = false;
            this.chkBoxPause.checkedBack = Properties.Resources.pause_checked;
            this.chkBoxPause.CornerRadius = 20;
            this.chkBoxPause.disabledBack = Properties.Resources.pause_disabled;
            this.chkBoxPause.IgnoreDisabled = false;
            this.chkBoxPause.Location = new System.Drawing.Point(647, 37);
            this.chkBoxPause.Name = "chkBoxPause";
            this.chkBoxPause.Size = new System.Drawing.Size(48, 48);
            this.chkBoxPause.TabIndex = 23;
            this.chkBoxPause.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.chkBoxPause.uncheckedBack = Properties.Resources.pause_normal;
            // 
            // chkRTASwitch
            // 
            this.chkRTASwitch.autoCheck = true;
            this.chkRTASwitch.BackColor = System.Drawing.Color.Transparent;
            this.chkRTASwitch.Checked = false;
            this.chkRTASwitch.checkedBack = Properties.Resources.power_off;
            this.chkRTASwitch.CornerRadius = 20;
            this.chkRTASwitch.disabledBack = null;
            this.chkRTASwitch.IgnoreDisabled = false;
            this.chkRTASwitch.Location = new System.Drawing.Point(572, 37);
            this.chkRTASwitch.Name = "chkRTASwitch";
            this.chkRTASwitch.Size = new System.Drawing.Size(48, 48);
            this.chkRTASwitch.TabIndex = 23;
            this.chkRTASwitch.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.chkRTASwitch.uncheckedBack = Properties.Resources.power_on;
            // 
            // rdoBoxTransfer
            // 
            this.rdoBoxTransfer.autoCheck = true;
            this.rdoBoxTransfer.BackColor = System.Drawing.Color.Transparent;
            this.rdoBoxTransfer.Checked = false;
            this.rdoBoxTransfer.checkedBack = Properties.Resources.green_back;
            this.rdoBoxTransfer.CornerRadius = 15;
            this.rdoBoxTransfer.disabledBack = null;
            this.rdoBoxTransfer.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoBoxTransfer.IgnoreDisabled = false;
            this.rdoBoxTransfer.Location = new System.Drawing.Point(184, 6);
            this.rdoBoxTransfer.Name = "rdoBoxTransfer";
            this.rdoBoxTransfer.Size = new System.Drawing.Size(160, 36);
            this.rdoBoxTransfer.TabIndex = 0;
            this.rdoBoxTransfer.Text = "传递函数";
            this.rdoBoxTransfer.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoBoxTransfer.uncheckedBack = Properties.Resources.gray_back;
            // 
            // rdoBoxSpectrum
            // 
            this.rdoBoxSpectrum.autoCheck = true;
            this.rdoBoxSpectrum.BackColor = System.Drawing.Color.Transparent;
            this.rdoBoxSpectrum.Checked = false;
            this.rdoBoxSpectrum.checkedBack = Properties.Resources.green_back;
            this.rdoBoxSpectrum.CornerRadius = 15;
            this.rdoBoxSpectrum.disabledBack = null;
            this.rdoBoxSpectrum.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoBoxSpectrum.IgnoreDisabled = false;
            this.rdoBoxSpectrum.Location = new System.Drawing.Point(12, 6);
            this.rdoBoxSpectrum.Name = "rdoBoxSpectrum";
            this.rdoBoxSpectrum.Size = new System.Drawing.Size(160, 36);
            this.rdoBoxSpectrum.TabIndex = 0;
            this.rdoBoxSpectrum.Text = "频谱";
            this.rdoBoxSpectrum.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoBoxSpectrum.uncheckedBack = Properties.Resources.gray_back;
            // 
            // panelSignalGenerator
            // 
            this.panelSignalGenerator.borderVisibleBottom = true;
            this.panelSignalGenerator.borderVisibleLeft = true;
            this.panelSignalGenerator.borderVisibleRight = true;
            this.panelSignalGenerator.borderVisibleTop = true;
            this.panelSignalGenerator.Controls.Add(this.labelSignalLevel);
            this.panelSignalGenerator.Controls.Add(this.paramSignalLevel);
            this.panelSignalGenerator.Controls.Add(this.labelSignalType);
            this.panelSignalGenerator.Controls.Add(this.chkOutputSignal);
            this.panelSignalGenerator.Controls.Add(this.cmbOutputSignal);
            this.panelSignalGenerator.ForeColor = System.Drawing.Color.White;
            this.panelSignalGenerator.isShowLabel = true;
            this.panelSignalGenerator.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelSignalGenerator.Location = new System.Drawing.Point(557, 340);
            this.panelSignalGenerator.Name = "panelSignalGenerator";
            this.panelSignalGenerator.Size = new System.Drawing.Size(523, 81);
            this.panelSignalGenerator.TabIndex = 21;
            this.panelSignalGenerator.Text = "信号发生器";
            // 
            // labelSignalLevel
            // 
            this.labelSignalLevel.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSignalLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelSignalLevel.ForeColor = System.Drawing.Color.White;
            this.labelSignalLevel.Location = new System.Drawing.Point(332, 41);
            this.labelSignalLevel.Name = "labelSignalLevel";
            this.labelSignalLevel.Size = new System.Drawing.Size(64, 23);
            this.labelSignalLevel.TabIndex = 28;
            this.labelSignalLevel.Text = "Level:";
            // 
            // paramSignalLevel
            // 
            this.paramSignalLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.paramSignalLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paramSignalLevel.initV = 0;
            this.paramSignalLevel.Location = new System.Drawing.Point(399, 44);
            this.paramSignalLevel.Name = "paramSignalLevel";
            this.paramSignalLevel.Size = new System.Drawing.Size(96, 18);
            this.paramSignalLevel.TabIndex = 16;
            this.paramSignalLevel.upperLimit = 0;
            this.paramSignalLevel.v = 0;
            this.paramSignalLevel.ValueChanged += this.paramSignalLevel_ValueChanged;
            // 
            // labelSignalType
            // 
            this.labelSignalType.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSignalType.BackColor = System.Drawing.Color.Transparent;
            this.labelSignalType.ForeColor = System.Drawing.Color.White;
            this.labelSignalType.Location = new System.Drawing.Point(138, 39);
            this.labelSignalType.Name = "labelSignalType";
            this.labelSignalType.Size = new System.Drawing.Size(64, 23);
            this.labelSignalType.TabIndex = 27;
            this.labelSignalType.Text = "Signal:";
            // 
            // chkOutputSignal
            // 
            this.chkOutputSignal.autoCheck = true;
            this.chkOutputSignal.BackColor = System.Drawing.Color.Transparent;
            this.chkOutputSignal.Checked = false;
            this.chkOutputSignal.checkedBack = Properties.Resources.on;
            this.chkOutputSignal.CornerRadius = 5;
            this.chkOutputSignal.disabledBack = Properties.Resources.off_disabled;
            this.chkOutputSignal.IgnoreDisabled = false;
            this.chkOutputSignal.Location = new System.Drawing.Point(27, 28);
            this.chkOutputSignal.Name = "chkOutputSignal";
            this.chkOutputSignal.Size = new System.Drawing.Size(88, 40);
            this.chkOutputSignal.TabIndex = 14;
            this.chkOutputSignal.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.chkOutputSignal.uncheckedBack = Properties.Resources.off;
            this.chkOutputSignal.CheckedChanged += this.chkOutputSignal_CheckedChanged;
            // 
            // cmbOutputSignal
            // 
            this.cmbOutputSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputSignal.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbOutputSignal.FormattingEnabled = true;
            this.cmbOutputSignal.Location = new System.Drawing.Point(208, 39);
            this.cmbOutputSignal.Name = "cmbOutputSignal";
            this.cmbOutputSignal.Size = new System.Drawing.Size(117, 25);
            this.cmbOutputSignal.TabIndex = 7;
            // 
            // panelLevel
            // 
            this.panelLevel.borderVisibleBottom = true;
            this.panelLevel.borderVisibleLeft = true;
            this.panelLevel.borderVisibleRight = true;
            this.panelLevel.borderVisibleTop = true;
            this.panelLevel.Controls.Add(this.labelRightChLevel);
            this.panelLevel.Controls.Add(this.labelLeftChLevel);
            this.panelLevel.Controls.Add(this.signalLevelPanel);
            this.panelLevel.ForeColor = System.Drawing.Color.White;
            this.panelLevel.isShowLabel = true;
            this.panelLevel.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelLevel.Location = new System.Drawing.Point(557, 91);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(523, 103);
            this.panelLevel.TabIndex = 20;
            this.panelLevel.Text = "信号电平";
            // 
            // labelRightChLevel
            // 
            this.labelRightChLevel.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelRightChLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelRightChLevel.ForeColor = System.Drawing.Color.White;
            this.labelRightChLevel.Location = new System.Drawing.Point(32, 68);
            this.labelRightChLevel.Name = "labelRightChLevel";
            this.labelRightChLevel.Size = new System.Drawing.Size(120, 23);
            this.labelRightChLevel.TabIndex = 24;
            this.labelRightChLevel.Text = "Right Ch(Ref Signal):";
            // 
            // labelLeftChLevel
            // 
            this.labelLeftChLevel.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelLeftChLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelLeftChLevel.ForeColor = System.Drawing.Color.White;
            this.labelLeftChLevel.Location = new System.Drawing.Point(32, 30);
            this.labelLeftChLevel.Name = "labelLeftChLevel";
            this.labelLeftChLevel.Size = new System.Drawing.Size(120, 23);
            this.labelLeftChLevel.TabIndex = 23;
            this.labelLeftChLevel.Text = "Left Ch(Meas Signal):";
            // 
            // signalLevelPanel
            // 
            this.signalLevelPanel.BackColor = System.Drawing.Color.Transparent;
            this.signalLevelPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.signalLevelPanel.Location = new System.Drawing.Point(172, 23);
            this.signalLevelPanel.Margin = new System.Windows.Forms.Padding(2);
            this.signalLevelPanel.Name = "signalLevelPanel";
            this.signalLevelPanel.Size = new System.Drawing.Size(339, 72);
            this.signalLevelPanel.TabIndex = 4;
            // 
            // panelDelay
            // 
            this.panelDelay.borderVisibleBottom = true;
            this.panelDelay.borderVisibleLeft = true;
            this.panelDelay.borderVisibleRight = true;
            this.panelDelay.borderVisibleTop = true;
            this.panelDelay.Controls.Add(this.labelDelay);
            this.panelDelay.Controls.Add(this.sliderDelay);
            this.panelDelay.Controls.Add(this.labelMeasDelayResult);
            this.panelDelay.Controls.Add(this.buttonDeclineMeasResult);
            this.panelDelay.Controls.Add(this.buttonApplyMeasResult);
            this.panelDelay.Controls.Add(this.buttonDelay);
            this.panelDelay.Controls.Add(this.CurrDelayBox);
            this.panelDelay.Controls.Add(this.MeasDelayBox);
            this.panelDelay.Controls.Add(this.progressBarMeasDelay);
            this.panelDelay.ForeColor = System.Drawing.Color.White;
            this.panelDelay.isShowLabel = true;
            this.panelDelay.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelDelay.Location = new System.Drawing.Point(557, 202);
            this.panelDelay.Name = "panelDelay";
            this.panelDelay.Size = new System.Drawing.Size(523, 125);
            this.panelDelay.TabIndex = 19;
            this.panelDelay.Text = "延时";
            // 
            // labelDelay
            // 
            this.labelDelay.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDelay.BackColor = System.Drawing.Color.Transparent;
            this.labelDelay.ForeColor = System.Drawing.Color.White;
            this.labelDelay.Location = new System.Drawing.Point(16, 87);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(116, 23);
            this.labelDelay.TabIndex = 26;
            this.labelDelay.Text = "Delay:";
            // 
            // sliderDelay
            // 
            this.sliderDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderDelay.BackColor = System.Drawing.Color.Transparent;
            this.sliderDelay.background = Properties.Resources.effect_slider_background;
            this.sliderDelay.backgroundDisabled = Properties.Resources.effect_slider_background_disabled;
            this.sliderDelay.backgroundNormal = Properties.Resources.effect_slider_background_normal;
            this.sliderDelay.backLeftTop = new System.Drawing.Point(3, 3);
            this.sliderDelay.initUpperLimit = 100;
            this.sliderDelay.Location = new System.Drawing.Point(340, 96);
            this.sliderDelay.maximum = 100;
            this.sliderDelay.Name = "sliderDelay";
            this.sliderDelay.Size = new System.Drawing.Size(153, 10);
            this.sliderDelay.TabIndex = 19;
            this.sliderDelay.thumbCenterY = 5;
            this.sliderDelay.thumbDisabled = Properties.Resources.slider_thumb_btn_disabled;
            this.sliderDelay.ThumbEndX = 136;
            this.sliderDelay.thumbHeight = 10;
            this.sliderDelay.thumbHover = Properties.Resources.slider_thumb_btn_hover;
            this.sliderDelay.thumbNormal = Properties.Resources.slider_thumb_btn_normal;
            this.sliderDelay.thumbPressed = Properties.Resources.slider_thumb_btn_pressed;
            this.sliderDelay.thumbStartX = 10;
            this.sliderDelay.thumbWidth = 18;
            this.sliderDelay.v = 0;
            this.sliderDelay.ValueChanged += new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            // 
            // labelMeasDelayResult
            // 
            this.labelMeasDelayResult.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelMeasDelayResult.BackColor = System.Drawing.Color.Transparent;
            this.labelMeasDelayResult.ForeColor = System.Drawing.Color.White;
            this.labelMeasDelayResult.Location = new System.Drawing.Point(12, 58);
            this.labelMeasDelayResult.Name = "labelMeasDelayResult";
            this.labelMeasDelayResult.Size = new System.Drawing.Size(120, 23);
            this.labelMeasDelayResult.TabIndex = 25;
            this.labelMeasDelayResult.Text = "Meas Result:";
            // 
            // buttonDeclineMeasResult
            // 
            this.buttonDeclineMeasResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeclineMeasResult.BackColor = System.Drawing.Color.Transparent;
            this.buttonDeclineMeasResult.backDisabled = Properties.Resources.btn_disabled;
            this.buttonDeclineMeasResult.backHover = Properties.Resources.btn_hover;
            this.buttonDeclineMeasResult.backNormal = Properties.Resources.btn_normal;
            this.buttonDeclineMeasResult.backPressed = Properties.Resources.btn_pressed;
            this.buttonDeclineMeasResult.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buttonDeclineMeasResult.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDeclineMeasResult.ForeColor = System.Drawing.Color.Black;
            this.buttonDeclineMeasResult.isStretch = false;
            this.buttonDeclineMeasResult.Location = new System.Drawing.Point(426, 55);
            this.buttonDeclineMeasResult.Name = "buttonDeclineMeasResult";
            this.buttonDeclineMeasResult.Size = new System.Drawing.Size(88, 20);
            this.buttonDeclineMeasResult.TabIndex = 16;
            this.buttonDeclineMeasResult.Text = "Decline";
            this.buttonDeclineMeasResult.userGDIPaint = true;
            this.buttonDeclineMeasResult.Click += new System.EventHandler(this.buttonDelay_Click);
            // 
            // buttonApplyMeasResult
            // 
            this.buttonApplyMeasResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApplyMeasResult.BackColor = System.Drawing.Color.Transparent;
            this.buttonApplyMeasResult.backDisabled = Properties.Resources.btn_disabled;
            this.buttonApplyMeasResult.backHover = Properties.Resources.btn_hover;
            this.buttonApplyMeasResult.backNormal = Properties.Resources.btn_normal;
            this.buttonApplyMeasResult.backPressed = Properties.Resources.btn_pressed;
            this.buttonApplyMeasResult.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buttonApplyMeasResult.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonApplyMeasResult.ForeColor = System.Drawing.Color.Black;
            this.buttonApplyMeasResult.isStretch = false;
            this.buttonApplyMeasResult.Location = new System.Drawing.Point(332, 55);
            this.buttonApplyMeasResult.Name = "buttonApplyMeasResult";
            this.buttonApplyMeasResult.Size = new System.Drawing.Size(88, 20);
            this.buttonApplyMeasResult.TabIndex = 16;
            this.buttonApplyMeasResult.Text = "Apply";
            this.buttonApplyMeasResult.userGDIPaint = true;
            this.buttonApplyMeasResult.Click += new System.EventHandler(this.buttonDelay_Click);
            // 
            // buttonDelay
            // 
            this.buttonDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelay.BackColor = System.Drawing.Color.Transparent;
            this.buttonDelay.backDisabled = Properties.Resources.btn_disabled;
            this.buttonDelay.backHover = Properties.Resources.btn_hover;
            this.buttonDelay.backNormal = Properties.Resources.btn_normal;
            this.buttonDelay.backPressed = Properties.Resources.btn_pressed;
            this.buttonDelay.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buttonDelay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelay.ForeColor = System.Drawing.Color.Black;
            this.buttonDelay.isStretch = false;
            this.buttonDelay.Location = new System.Drawing.Point(44, 24);
            this.buttonDelay.Name = "buttonDelay";
            this.buttonDelay.Size = new System.Drawing.Size(88, 20);
            this.buttonDelay.TabIndex = 16;
            this.buttonDelay.Text = "Meas Delay";
            this.buttonDelay.userGDIPaint = true;
            this.buttonDelay.Click += new System.EventHandler(this.buttonDelay_Click);
            // 
            // CurrDelayBox
            // 
            this.CurrDelayBox.BackColor = System.Drawing.Color.Transparent;
            this.CurrDelayBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CurrDelayBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.CurrDelayBox.Location = new System.Drawing.Point(150, 87);
            this.CurrDelayBox.Name = "CurrDelayBox";
            this.CurrDelayBox.Size = new System.Drawing.Size(175, 28);
            this.CurrDelayBox.TabIndex = 15;
            this.CurrDelayBox.Text = "delayBox1";
            // 
            // MeasDelayBox
            // 
            this.MeasDelayBox.BackColor = System.Drawing.Color.Transparent;
            this.MeasDelayBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MeasDelayBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.MeasDelayBox.Location = new System.Drawing.Point(150, 53);
            this.MeasDelayBox.Name = "MeasDelayBox";
            this.MeasDelayBox.Size = new System.Drawing.Size(175, 28);
            this.MeasDelayBox.TabIndex = 15;
            this.MeasDelayBox.Text = "delayBox1";
            // 
            // progressBarMeasDelay
            // 
            this.progressBarMeasDelay.Location = new System.Drawing.Point(149, 24);
            this.progressBarMeasDelay.MarqueeAnimationSpeed = 0;
            this.progressBarMeasDelay.Name = "progressBarMeasDelay";
            this.progressBarMeasDelay.Size = new System.Drawing.Size(176, 24);
            this.progressBarMeasDelay.TabIndex = 7;
            // 
            // panelRTAParams
            // 
            this.panelRTAParams.borderVisibleBottom = true;
            this.panelRTAParams.borderVisibleLeft = true;
            this.panelRTAParams.borderVisibleRight = true;
            this.panelRTAParams.borderVisibleTop = true;
            this.panelRTAParams.Controls.Add(this.labelFreqResp);
            this.panelRTAParams.Controls.Add(this.labelMagOffset);
            this.panelRTAParams.Controls.Add(this.labelSpectrumGraph);
            this.panelRTAParams.Controls.Add(this.labelScale);
            this.panelRTAParams.Controls.Add(this.labelWindowFunction);
            this.panelRTAParams.Controls.Add(this.labelSamplingSize);
            this.panelRTAParams.Controls.Add(this.sliderMagOffset);
            this.panelRTAParams.Controls.Add(this.panel4);
            this.panelRTAParams.Controls.Add(this.panel3);
            this.panelRTAParams.Controls.Add(this.cmbScale);
            this.panelRTAParams.Controls.Add(this.cmbWindowFunction);
            this.panelRTAParams.Controls.Add(this.cmbSampleSize);
            this.panelRTAParams.ForeColor = System.Drawing.Color.White;
            this.panelRTAParams.isShowLabel = true;
            this.panelRTAParams.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelRTAParams.Location = new System.Drawing.Point(15, 204);
            this.panelRTAParams.Name = "panelRTAParams";
            this.panelRTAParams.Size = new System.Drawing.Size(529, 217);
            this.panelRTAParams.TabIndex = 18;
            this.panelRTAParams.Text = "实时分析参数";
            // 
            // labelFreqResp
            // 
            this.labelFreqResp.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelFreqResp.BackColor = System.Drawing.Color.Transparent;
            this.labelFreqResp.ForeColor = System.Drawing.Color.White;
            this.labelFreqResp.Location = new System.Drawing.Point(8, 176);
            this.labelFreqResp.Name = "labelFreqResp";
            this.labelFreqResp.Size = new System.Drawing.Size(120, 23);
            this.labelFreqResp.TabIndex = 26;
            this.labelFreqResp.Text = "Freq Resp Graph:";
            // 
            // labelMagOffset
            // 
            this.labelMagOffset.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelMagOffset.BackColor = System.Drawing.Color.Transparent;
            this.labelMagOffset.ForeColor = System.Drawing.Color.White;
            this.labelMagOffset.Location = new System.Drawing.Point(8, 147);
            this.labelMagOffset.Name = "labelMagOffset";
            this.labelMagOffset.Size = new System.Drawing.Size(120, 23);
            this.labelMagOffset.TabIndex = 25;
            this.labelMagOffset.Text = "Amp Offset:";
            // 
            // labelSpectrumGraph
            // 
            this.labelSpectrumGraph.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSpectrumGraph.BackColor = System.Drawing.Color.Transparent;
            this.labelSpectrumGraph.ForeColor = System.Drawing.Color.White;
            this.labelSpectrumGraph.Location = new System.Drawing.Point(8, 113);
            this.labelSpectrumGraph.Name = "labelSpectrumGraph";
            this.labelSpectrumGraph.Size = new System.Drawing.Size(120, 23);
            this.labelSpectrumGraph.TabIndex = 24;
            this.labelSpectrumGraph.Text = "Spectrum Graph:";
            // 
            // labelScale
            // 
            this.labelScale.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelScale.BackColor = System.Drawing.Color.Transparent;
            this.labelScale.ForeColor = System.Drawing.Color.White;
            this.labelScale.Location = new System.Drawing.Point(8, 80);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(120, 23);
            this.labelScale.TabIndex = 23;
            this.labelScale.Text = "Scale:";
            // 
            // labelWindowFunction
            // 
            this.labelWindowFunction.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelWindowFunction.BackColor = System.Drawing.Color.Transparent;
            this.labelWindowFunction.ForeColor = System.Drawing.Color.White;
            this.labelWindowFunction.Location = new System.Drawing.Point(8, 50);
            this.labelWindowFunction.Name = "labelWindowFunction";
            this.labelWindowFunction.Size = new System.Drawing.Size(120, 23);
            this.labelWindowFunction.TabIndex = 22;
            this.labelWindowFunction.Text = "Window Function:";
            // 
            // labelSamplingSize
            // 
            this.labelSamplingSize.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSamplingSize.BackColor = System.Drawing.Color.Transparent;
            this.labelSamplingSize.ForeColor = System.Drawing.Color.White;
            this.labelSamplingSize.Location = new System.Drawing.Point(8, 22);
            this.labelSamplingSize.Name = "labelSamplingSize";
            this.labelSamplingSize.Size = new System.Drawing.Size(120, 23);
            this.labelSamplingSize.TabIndex = 21;
            this.labelSamplingSize.Text = "FFT Size:";
            // 
            // sliderMagOffset
            // 
            this.sliderMagOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMagOffset.background = Properties.Resources.effect_slider_background;
            this.sliderMagOffset.backgroundDisabled = Properties.Resources.effect_slider_background_disabled;
            this.sliderMagOffset.backgroundNormal = Properties.Resources.effect_slider_background_normal;
            this.sliderMagOffset.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMagOffset.Location = new System.Drawing.Point(139, 148);
            this.sliderMagOffset.Name = "sliderMagOffset";
            this.sliderMagOffset.Size = new System.Drawing.Size(225, 20);
            this.sliderMagOffset.TabIndex = 20;
            this.sliderMagOffset.ThumbEndX = 136;
            this.sliderMagOffset.v = 0;
            this.sliderMagOffset.ValueChanged += new System.EventHandler<System.EventArgs>(this.lmHSlider_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdoPhaseResp);
            this.panel4.Controls.Add(this.rdoAmpAndPhaseResp);
            this.panel4.Controls.Add(this.rdoAmpResp);
            this.panel4.Location = new System.Drawing.Point(137, 172);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(385, 30);
            this.panel4.TabIndex = 16;
            // 
            // rdoPhaseResp
            // 
            this.rdoPhaseResp.autoCheck = true;
            this.rdoPhaseResp.BackColor = System.Drawing.Color.Transparent;
            this.rdoPhaseResp.Checked = false;
            this.rdoPhaseResp.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoPhaseResp.CornerRadius = 5;
            this.rdoPhaseResp.disabledBack = null;
            this.rdoPhaseResp.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPhaseResp.IgnoreDisabled = false;
            this.rdoPhaseResp.Location = new System.Drawing.Point(290, 1);
            this.rdoPhaseResp.Name = "rdoPhaseResp";
            this.rdoPhaseResp.Size = new System.Drawing.Size(89, 28);
            this.rdoPhaseResp.TabIndex = 0;
            this.rdoPhaseResp.Text = "Phase Resp";
            this.rdoPhaseResp.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoPhaseResp.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoPhaseResp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoAmpAndPhaseResp
            // 
            this.rdoAmpAndPhaseResp.autoCheck = true;
            this.rdoAmpAndPhaseResp.BackColor = System.Drawing.Color.Transparent;
            this.rdoAmpAndPhaseResp.Checked = false;
            this.rdoAmpAndPhaseResp.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoAmpAndPhaseResp.CornerRadius = 5;
            this.rdoAmpAndPhaseResp.disabledBack = null;
            this.rdoAmpAndPhaseResp.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoAmpAndPhaseResp.IgnoreDisabled = false;
            this.rdoAmpAndPhaseResp.Location = new System.Drawing.Point(1, 1);
            this.rdoAmpAndPhaseResp.Name = "rdoAmpAndPhaseResp";
            this.rdoAmpAndPhaseResp.Size = new System.Drawing.Size(188, 28);
            this.rdoAmpAndPhaseResp.TabIndex = 0;
            this.rdoAmpAndPhaseResp.Text = "Amp And Phase Resp";
            this.rdoAmpAndPhaseResp.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoAmpAndPhaseResp.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoAmpAndPhaseResp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoAmpResp
            // 
            this.rdoAmpResp.autoCheck = true;
            this.rdoAmpResp.BackColor = System.Drawing.Color.Transparent;
            this.rdoAmpResp.Checked = false;
            this.rdoAmpResp.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoAmpResp.CornerRadius = 5;
            this.rdoAmpResp.disabledBack = null;
            this.rdoAmpResp.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoAmpResp.IgnoreDisabled = false;
            this.rdoAmpResp.Location = new System.Drawing.Point(195, 1);
            this.rdoAmpResp.Name = "rdoAmpResp";
            this.rdoAmpResp.Size = new System.Drawing.Size(89, 28);
            this.rdoAmpResp.TabIndex = 0;
            this.rdoAmpResp.Text = "Amp Resp";
            this.rdoAmpResp.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoAmpResp.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoAmpResp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdoRightCh);
            this.panel3.Controls.Add(this.rdoDoubleCh);
            this.panel3.Controls.Add(this.rdoLeftCh);
            this.panel3.Location = new System.Drawing.Point(137, 109);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(385, 30);
            this.panel3.TabIndex = 16;
            // 
            // rdoRightCh
            // 
            this.rdoRightCh.autoCheck = true;
            this.rdoRightCh.BackColor = System.Drawing.Color.Transparent;
            this.rdoRightCh.Checked = false;
            this.rdoRightCh.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoRightCh.CornerRadius = 5;
            this.rdoRightCh.disabledBack = null;
            this.rdoRightCh.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoRightCh.IgnoreDisabled = false;
            this.rdoRightCh.Location = new System.Drawing.Point(275, 1);
            this.rdoRightCh.Name = "rdoRightCh";
            this.rdoRightCh.Size = new System.Drawing.Size(104, 28);
            this.rdoRightCh.TabIndex = 0;
            this.rdoRightCh.Text = "Right Ch";
            this.rdoRightCh.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoRightCh.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoRightCh.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoDoubleCh
            // 
            this.rdoDoubleCh.autoCheck = true;
            this.rdoDoubleCh.BackColor = System.Drawing.Color.Transparent;
            this.rdoDoubleCh.Checked = false;
            this.rdoDoubleCh.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoDoubleCh.CornerRadius = 5;
            this.rdoDoubleCh.disabledBack = null;
            this.rdoDoubleCh.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoDoubleCh.IgnoreDisabled = false;
            this.rdoDoubleCh.Location = new System.Drawing.Point(1, 1);
            this.rdoDoubleCh.Name = "rdoDoubleCh";
            this.rdoDoubleCh.Size = new System.Drawing.Size(158, 28);
            this.rdoDoubleCh.TabIndex = 0;
            this.rdoDoubleCh.Text = "Left And Rigth Ch";
            this.rdoDoubleCh.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoDoubleCh.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoDoubleCh.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // rdoLeftCh
            // 
            this.rdoLeftCh.autoCheck = true;
            this.rdoLeftCh.BackColor = System.Drawing.Color.Transparent;
            this.rdoLeftCh.Checked = false;
            this.rdoLeftCh.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdoLeftCh.CornerRadius = 5;
            this.rdoLeftCh.disabledBack = null;
            this.rdoLeftCh.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoLeftCh.IgnoreDisabled = false;
            this.rdoLeftCh.Location = new System.Drawing.Point(165, 1);
            this.rdoLeftCh.Name = "rdoLeftCh";
            this.rdoLeftCh.Size = new System.Drawing.Size(104, 28);
            this.rdoLeftCh.TabIndex = 0;
            this.rdoLeftCh.Text = "Left Ch";
            this.rdoLeftCh.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdoLeftCh.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdoLeftCh.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoGraph_CheckedChanged);
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(138, 80);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(142, 23);
            this.cmbScale.TabIndex = 7;
            // 
            // cmbWindowFunction
            // 
            this.cmbWindowFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWindowFunction.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbWindowFunction.FormattingEnabled = true;
            this.cmbWindowFunction.Location = new System.Drawing.Point(139, 50);
            this.cmbWindowFunction.Name = "cmbWindowFunction";
            this.cmbWindowFunction.Size = new System.Drawing.Size(189, 23);
            this.cmbWindowFunction.TabIndex = 7;
            // 
            // cmbSampleSize
            // 
            this.cmbSampleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleSize.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbSampleSize.FormattingEnabled = true;
            this.cmbSampleSize.Location = new System.Drawing.Point(139, 22);
            this.cmbSampleSize.Name = "cmbSampleSize";
            this.cmbSampleSize.Size = new System.Drawing.Size(99, 23);
            this.cmbSampleSize.TabIndex = 7;
            // 
            // panelDevice
            // 
            this.panelDevice.borderVisibleBottom = true;
            this.panelDevice.borderVisibleLeft = true;
            this.panelDevice.borderVisibleRight = true;
            this.panelDevice.borderVisibleTop = true;
            this.panelDevice.Controls.Add(this.labelSamplingAccuracy);
            this.panelDevice.Controls.Add(this.labelSamplingRate);
            this.panelDevice.Controls.Add(this.labelWaveOut);
            this.panelDevice.Controls.Add(this.labelWaveIn);
            this.panelDevice.Controls.Add(this.btnRefreshOutputDevice);
            this.panelDevice.Controls.Add(this.btnRefreshInputDevice);
            this.panelDevice.Controls.Add(this.cmbWaveInDevice);
            this.panelDevice.Controls.Add(this.panel1);
            this.panelDevice.Controls.Add(this.cmbSamplingRate);
            this.panelDevice.Controls.Add(this.cmbWaveOutDevice);
            this.panelDevice.ForeColor = System.Drawing.Color.White;
            this.panelDevice.isShowLabel = true;
            this.panelDevice.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelDevice.Location = new System.Drawing.Point(15, 40);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(529, 145);
            this.panelDevice.TabIndex = 17;
            this.panelDevice.Text = "音频输入输出设备";
            // 
            // labelSamplingAccuracy
            // 
            this.labelSamplingAccuracy.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSamplingAccuracy.BackColor = System.Drawing.Color.Transparent;
            this.labelSamplingAccuracy.ForeColor = System.Drawing.Color.White;
            this.labelSamplingAccuracy.Location = new System.Drawing.Point(8, 109);
            this.labelSamplingAccuracy.Name = "labelSamplingAccuracy";
            this.labelSamplingAccuracy.Size = new System.Drawing.Size(128, 23);
            this.labelSamplingAccuracy.TabIndex = 12;
            this.labelSamplingAccuracy.Text = "Sampling Accuracy:";
            // 
            // labelSamplingRate
            // 
            this.labelSamplingRate.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSamplingRate.BackColor = System.Drawing.Color.Transparent;
            this.labelSamplingRate.ForeColor = System.Drawing.Color.White;
            this.labelSamplingRate.Location = new System.Drawing.Point(8, 81);
            this.labelSamplingRate.Name = "labelSamplingRate";
            this.labelSamplingRate.Size = new System.Drawing.Size(128, 23);
            this.labelSamplingRate.TabIndex = 11;
            this.labelSamplingRate.Text = "Sampling Rate:";
            // 
            // labelWaveOut
            // 
            this.labelWaveOut.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelWaveOut.BackColor = System.Drawing.Color.Transparent;
            this.labelWaveOut.ForeColor = System.Drawing.Color.White;
            this.labelWaveOut.Location = new System.Drawing.Point(8, 53);
            this.labelWaveOut.Name = "labelWaveOut";
            this.labelWaveOut.Size = new System.Drawing.Size(128, 23);
            this.labelWaveOut.TabIndex = 10;
            this.labelWaveOut.Text = "Audio Output Device:";
            // 
            // labelWaveIn
            // 
            this.labelWaveIn.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelWaveIn.BackColor = System.Drawing.Color.Transparent;
            this.labelWaveIn.ForeColor = System.Drawing.Color.White;
            this.labelWaveIn.Location = new System.Drawing.Point(8, 25);
            this.labelWaveIn.Name = "labelWaveIn";
            this.labelWaveIn.Size = new System.Drawing.Size(128, 23);
            this.labelWaveIn.TabIndex = 9;
            this.labelWaveIn.Text = "Audio Input Device:";
            // 
            // btnRefreshOutputDevice
            // 
            this.btnRefreshOutputDevice.autoCheck = true;
            this.btnRefreshOutputDevice.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshOutputDevice.Checked = false;
            this.btnRefreshOutputDevice.checkedBack = null;
            this.btnRefreshOutputDevice.CornerRadius = 5;
            this.btnRefreshOutputDevice.disabledBack = Properties.Resources.refresh_disabled;
            this.btnRefreshOutputDevice.IgnoreDisabled = false;
            this.btnRefreshOutputDevice.Location = new System.Drawing.Point(489, 54);
            this.btnRefreshOutputDevice.Name = "btnRefreshOutputDevice";
            this.btnRefreshOutputDevice.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshOutputDevice.TabIndex = 8;
            this.btnRefreshOutputDevice.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.btnRefreshOutputDevice.uncheckedBack = Properties.Resources.refresh;
            this.btnRefreshOutputDevice.Click += new System.EventHandler(this.btnRefreshDevice_Click);
            // 
            // btnRefreshInputDevice
            // 
            this.btnRefreshInputDevice.autoCheck = true;
            this.btnRefreshInputDevice.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshInputDevice.Checked = false;
            this.btnRefreshInputDevice.checkedBack = null;
            this.btnRefreshInputDevice.CornerRadius = 5;
            this.btnRefreshInputDevice.disabledBack = Properties.Resources.refresh_disabled;
            this.btnRefreshInputDevice.IgnoreDisabled = false;
            this.btnRefreshInputDevice.Location = new System.Drawing.Point(490, 22);
            this.btnRefreshInputDevice.Name = "btnRefreshInputDevice";
            this.btnRefreshInputDevice.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshInputDevice.TabIndex = 8;
            this.btnRefreshInputDevice.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.btnRefreshInputDevice.uncheckedBack = Properties.Resources.refresh;
            this.btnRefreshInputDevice.Click += new System.EventHandler(this.btnRefreshDevice_Click);
            // 
            // cmbWaveInDevice
            // 
            this.cmbWaveInDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaveInDevice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbWaveInDevice.FormattingEnabled = true;
            this.cmbWaveInDevice.Location = new System.Drawing.Point(142, 25);
            this.cmbWaveInDevice.Name = "cmbWaveInDevice";
            this.cmbWaveInDevice.Size = new System.Drawing.Size(341, 23);
            this.cmbWaveInDevice.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo24Bit);
            this.panel1.Controls.Add(this.rdo16Bit);
            this.panel1.Location = new System.Drawing.Point(143, 106);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 30);
            this.panel1.TabIndex = 6;
            // 
            // rdo24Bit
            // 
            this.rdo24Bit.autoCheck = true;
            this.rdo24Bit.BackColor = System.Drawing.Color.Transparent;
            this.rdo24Bit.Checked = false;
            this.rdo24Bit.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdo24Bit.CornerRadius = 5;
            this.rdo24Bit.disabledBack = null;
            this.rdo24Bit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdo24Bit.IgnoreDisabled = false;
            this.rdo24Bit.Location = new System.Drawing.Point(110, 1);
            this.rdo24Bit.Name = "rdo24Bit";
            this.rdo24Bit.Size = new System.Drawing.Size(104, 28);
            this.rdo24Bit.TabIndex = 0;
            this.rdo24Bit.Text = "24 Bit";
            this.rdo24Bit.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdo24Bit.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdo24Bit.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoAccuracy_CheckedChanged);
            // 
            // rdo16Bit
            // 
            this.rdo16Bit.autoCheck = true;
            this.rdo16Bit.BackColor = System.Drawing.Color.Transparent;
            this.rdo16Bit.Checked = false;
            this.rdo16Bit.checkedBack = Properties.Resources.rdo_back_checked;
            this.rdo16Bit.CornerRadius = 5;
            this.rdo16Bit.disabledBack = null;
            this.rdo16Bit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdo16Bit.IgnoreDisabled = false;
            this.rdo16Bit.Location = new System.Drawing.Point(0, 1);
            this.rdo16Bit.Name = "rdo16Bit";
            this.rdo16Bit.Size = new System.Drawing.Size(104, 28);
            this.rdo16Bit.TabIndex = 0;
            this.rdo16Bit.Text = "16 Bit";
            this.rdo16Bit.textAlign = renbeRen.solvaTor.Controls.TextAlign.Middle;
            this.rdo16Bit.uncheckedBack = Properties.Resources.rdo_back_normal;
            this.rdo16Bit.CheckedChanged += new System.EventHandler<System.EventArgs>(this.rdoAccuracy_CheckedChanged);
            // 
            // cmbSamplingRate
            // 
            this.cmbSamplingRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplingRate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbSamplingRate.FormattingEnabled = true;
            this.cmbSamplingRate.Location = new System.Drawing.Point(142, 81);
            this.cmbSamplingRate.Name = "cmbSamplingRate";
            this.cmbSamplingRate.Size = new System.Drawing.Size(138, 23);
            this.cmbSamplingRate.TabIndex = 7;
            // 
            // cmbWaveOutDevice
            // 
            this.cmbWaveOutDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaveOutDevice.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbWaveOutDevice.FormattingEnabled = true;
            this.cmbWaveOutDevice.Location = new System.Drawing.Point(142, 53);
            this.cmbWaveOutDevice.Name = "cmbWaveOutDevice";
            this.cmbWaveOutDevice.Size = new System.Drawing.Size(341, 23);
            this.cmbWaveOutDevice.TabIndex = 7;
            // 
            // FormAudioAnalysisSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(1094, 515);
            this.Controls.Add(this.lmCaption);
            this.Controls.Add(this.panelRefTrace);
            this.Controls.Add(this.chkBoxPause);
            this.Controls.Add(this.chkRTASwitch);
            this.Controls.Add(this.panelRTASelect);
            this.Controls.Add(this.panelSignalGenerator);
            this.Controls.Add(this.panelLevel);
            this.Controls.Add(this.panelDelay);
            this.Controls.Add(this.panelRTAParams);
            this.Controls.Add(this.panelDevice);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAudioAnalysisSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Audio RTA Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAudioAnalysisSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormAudioAnalysisSetting_Load);
            this.panelRTASelect.ResumeLayout(false);
            this.panelRefTrace.ResumeLayout(false);
            this.panelRefTrace.PerformLayout();
            this.panelCapture.ResumeLayout(false);
            this.panelSignalGenerator.ResumeLayout(false);
            this.panelLevel.ResumeLayout(false);
            this.panelDelay.ResumeLayout(false);
            this.panelRTAParams.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Control
        /// <summary>
        /// 实时分析开关
        /// </summary>
        private ChkBox chkRTASwitch;


        /// <summary>
        /// 音频输入设备
        /// </summary>
        private lmComboBox cmbWaveInDevice;
        /// <summary>
        /// 窗口函数下拉列表
        /// </summary>
        private lmComboBox cmbWindowFunction;
        /// <summary>
        /// 采样点数下拉列表
        /// </summary>
        private lmComboBox cmbSampleSize;
        /// <summary>
        /// 采样率下拉列表
        /// </summary>
        private lmComboBox cmbSamplingRate;

        private Panel panel1;


        /// <summary>
        /// Its Maximum is reset by StartMeasDelay on each measurement, and UpdateRecvDataProgress
        /// clamps incoming values to it.
        /// </summary>
        private ProgressBar progressBarMeasDelay;
        private lmComboBox cmbWaveOutDevice;
        private lmPanelWithLabel panelDevice; private lmPanelWithLabel panelRTAParams;
        private lmPanelWithLabel panelDelay;
        private lmPanelWithLabel panelLevel;
        private lmPanelWithLabel panelSignalGenerator;
        private SignalLevelPanel signalLevelPanel;
        /// <summary>
        /// MeasDelayBox shows the result waiting for Apply, while CurrDelayBox shows the delay the
        /// audio buffer is using now.
        /// </summary>
        private DelayBox MeasDelayBox;
        private DelayBox CurrDelayBox;
        /// <summary>
        /// Checked while the generator is playing. OutputSignal also checks and unchecks it from
        /// code to match the result of starting output.
        /// </summary>
        private ChkBox chkOutputSignal;
        private Panel panelRTASelect;
        private RdoBox rdoBoxTransfer;
        private RdoBox rdoBoxSpectrum;
        /// <summary>
        /// Enabled only while capture is running, and cleared by every TryStart and TurnOff.
        /// </summary>
        private ChkBox chkBoxPause;
        private BtnBase btnRefreshInputDevice;
        private BtnBase btnRefreshOutputDevice;
        private Panel panel4;
        private Panel panel3;
        private RdoBox rdoRightCh;
        private RdoBox rdoLeftCh;
        private RdoBox rdoDoubleCh;
        private RdoBox rdoPhaseResp;
        private RdoBox rdoAmpAndPhaseResp;
        private RdoBox rdoAmpResp;
        private RdoBox rdo24Bit;
        private RdoBox rdo16Bit;
        private lmComboBox cmbScale;
        private lmPanelWithLabel panelRefTrace;
        /// <summary>
        /// Mirrors isShowRefTrace, which InitRefTracePanel sets through UpdateCheck.
        /// </summary>
        private ChkBox chkBoxRefTrace;
        private TraceGroup traceGroupB;
        private TraceGroup traceGroupA;
        private TraceGroup traceGroupC;
        private TraceGroup traceGroupE;
        private TraceGroup traceGroupD; private Panel panelCapture;
        private lmComboBox cmbOutputSignal;
        private TextBox txtTraceComment;
        /// <summary>
        /// sliderDelay's value is a delay in samples at the buffer's current rate.
        /// sliderMagOffset's value is a 0.1 dB step index from -36 dB.
        /// </summary>
        private MButton buttonDelay; private MButton buttonDeclineMeasResult; private MButton buttonApplyMeasResult; private MButton btnDelete; private MButton btnCapture; private MSliderParam sliderMagOffset; protected MHSlider sliderDelay; private lmCaption lmCaption; private MParam paramSignalLevel; private MLabel labelSamplingAccuracy; private MLabel labelSamplingRate; private MLabel labelWaveOut; private MLabel labelWaveIn;
        private MLabel labelFreqResp; private MLabel labelMagOffset; private MLabel labelSpectrumGraph; private MLabel labelScale; private MLabel labelWindowFunction; private MLabel labelSamplingSize; private MLabel labelRightChLevel; private MLabel labelLeftChLevel; private MLabel labelDelay; private MLabel labelMeasDelayResult; private MLabel labelSignalLevel; private MLabel labelSignalType;
        #endregion
    }
}
