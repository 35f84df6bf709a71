/*
 * Edits the mixer levels and the limiter settings of a bound lmOutputBase. There are four mixer
 * levels (music, mic, echo, reverb), each with a phase flag, and four limiter sliders plus a
 * limiter mode. User changes go through three shared handlers; each matches the sender and writes
 * one field. InitUIFromData and UpdateLevelParams copy values the other way, from _output into the
 * controls. BindingOutputBase must come before Load and before InitUIFromData. In auto mode,
 * UpdateLevelParams disables the mixer sliders.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmCore;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// Besides the _output reference, this class keeps no state of its own. The slider and mode
    /// controls are public fields, so a parent can reach them directly.
    /// </summary>
    public class lmOutputMixerLimiter : UserControl
    {
        /// <summary>
        /// Null until BindingOutputBase is called. Every handler and refresh method dereferences
        /// it, so binding must happen before the control loads or any value changes.
        /// </summary>
        private lmOutputBase _output;

        public lmOutputMixerLimiter()
        {
            // Init must run after InitializeComponent, because it calls a method on a slider that
            // InitializeComponent creates.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // The threshold slider's unit label is set here after InitializeComponent, because the
            // designer has no property for it.
            this.sliderLimiterThreshold.SetLabel("dBu");
        }

        /// <summary>
        /// This only stores the reference and refreshes nothing. Call InitUIFromData afterwards to
        /// show the bound values.
        /// </summary>
        public void BindingOutputBase(lmOutputBase output)
        {
            _output = output;
        }

        private void lmOutputMixerLimiter_Load(object sender, EventArgs e)
        {
            // Handlers are attached in Load rather than the constructor. The designer values set
            // in InitializeComponent therefore never reach _output.
            sliderMixerMusic.RegisterSliderValueChangedHandler(new EventHandler(this.SliderValueChanged));
            // Each mixer slider registers two handlers: one for its level and one for its phase
            // flag.
            sliderMixerMusic.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));

            sliderMixerMic.RegisterSliderValueChangedHandler(new EventHandler(this.SliderValueChanged));
            sliderMixerMic.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));

            sliderMixerEcho.RegisterSliderValueChangedHandler(new EventHandler(this.SliderValueChanged));
            sliderMixerEcho.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));

            sliderMixerReverb.RegisterSliderValueChangedHandler(new EventHandler(this.SliderValueChanged));
            sliderMixerReverb.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));

            // The limiter sliders register only a value handler. They share SliderValueChanged
            // with the mixer sliders.
            sliderLimiterThreshold.RegisterEventHandler(new EventHandler(this.SliderValueChanged));
            sliderLimiterAttack.RegisterEventHandler(new EventHandler(this.SliderValueChanged));
            sliderLimiterRelease.RegisterEventHandler(new EventHandler(this.SliderValueChanged));
            sliderLimiterRatio.RegisterEventHandler(new EventHandler(this.SliderValueChanged));

            // Changes from the mode selector go to ModeChanged, which stores the selected mode in
            // _output.
            lmModeSelect1.RegisterDMChangedHandler(new EventHandler(ModeChanged));
        }

        public void ModeChanged(object sender, EventArgs e)
        {
            // Only ModeSelectEventArgs carries a mode. Any other argument type makes the cast null
            // and the next line throws.
            lmUtility.ModeSelectEventArgs eventArgs = e as lmUtility.ModeSelectEventArgs;
            _output.lm = eventArgs.mode;
        }

        public void SliderValueChanged(object sender, EventArgs e)
        {
            // The "as" cast yields null for any other EventArgs type, and reading _value then
            // throws. Every registered slider must raise lmSliderValueEventArgs.
            lmUtility.lmSliderValueEventArgs eventArgs = e as lmUtility.lmSliderValueEventArgs;
            // The value arrives as a short and is stored as is in whichever field matches the
            // sender.
            short val = eventArgs._value;

            // Each slider is matched by reference to the control that raised the event, so one
            // handler serves all eight sliders. A sender that matches none of them changes
            // nothing.
            if (Object.Equals(sender, sliderMixerMusic))
                _output.musicLevel = val;
            else if (Object.Equals(sender, sliderMixerMic))
                _output.micLevel = val;
            else if (Object.Equals(sender, sliderMixerEcho))
                _output.echoLevel = val;
            else if (Object.Equals(sender, sliderMixerReverb))
                _output.reverbLevel = val;
            else if (Object.Equals(sender, sliderLimiterThreshold))
                _output.al = val;
            else if (Object.Equals(sender, sliderLimiterAttack))
                _output.at = val;
            else if (Object.Equals(sender, sliderLimiterRelease))
                _output.rt = val;
            else if (Object.Equals(sender, sliderLimiterRatio))
                _output.lr = val;
        }

        public void PhaseValueChanged(object sender, EventArgs e)
        {
            // Only the four mixer sliders register this handler, so only their phase fields are
            // written here.
            lmUtility.lmPhaseValueEventArgs eventArgs = e as lmUtility.lmPhaseValueEventArgs;
            // The phase arrives as a bool. As in SliderValueChanged, any other argument type makes
            // the cast null and this line throws.
            bool val = eventArgs._phase;

            if (Object.Equals(sender, sliderMixerMusic))
                _output.musicLevelPhase= val;
            else if (Object.Equals(sender, sliderMixerMic))
                _output.micLevelPhase = val;
            else if (Object.Equals(sender, sliderMixerEcho))
                _output.echoLevelPhase = val;
            else if (Object.Equals(sender, sliderMixerReverb))
                _output.reverbLevelPhase = val;
        }

        /// <summary>
        /// This pulls every setting from _output into the controls. It requires a bound output.
        /// </summary>
        public void InitUIFromData()
        {
            // The mixer sliders are refreshed first, then the limiter sliders are set by index and
            // the mode last. If a setter raises its change event, the value it writes back to
            // _output is the one just read.
            UpdateLevelParams();
            // The limiter fields of _output are used directly as slider positions through
            // currIndex.
            this.sliderLimiterThreshold.currIndex = _output.al;
            this.sliderLimiterAttack.currIndex = _output.at;
            this.sliderLimiterRelease.currIndex = _output.rt;
            this.sliderLimiterRatio.currIndex = _output.lr;

            // The mode is set last, after all the sliders.
            this.lmModeSelect1.dMode = _output.lm;
        }

        ///update mixer sliders and their enabled state
        public void UpdateLevelParams()
        {
            // Phase is set before value on each slider, so the control shows the new level with
            // its matching phase.
            sliderMixerMusic.phase= _output.musicLevelPhase;
            sliderMixerMusic.value = _output.musicLevel;

            sliderMixerMic.phase = _output.micLevelPhase;
            sliderMixerMic.value = _output.micLevel;

            sliderMixerEcho.phase = _output.echoLevelPhase;
            sliderMixerEcho.value = _output.echoLevel;

            sliderMixerReverb.phase = _output.reverbLevelPhase;
            sliderMixerReverb.value = _output.reverbLevel;

            // In auto mode the mixer levels are not user-editable, so the four mixer sliders are
            // disabled. Their values are still refreshed from _output above.
            bool isEnabled = !_output.isAutoMode;
            sliderMixerMusic.Enabled = isEnabled;
            sliderMixerMic.Enabled = isEnabled;
            sliderMixerEcho.Enabled = isEnabled;
            sliderMixerReverb.Enabled = isEnabled;
        }

        #region UI init region

        #region Component Designer generated code

        /// <summary>
        /// This is disposed only when it is non-null and Dispose is called with disposing set to
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private System.Windows.Forms.Label labelRT;
        private System.Windows.Forms.Label labelLL;
        private System.Windows.Forms.Label labelLM;
        private System.Windows.Forms.Label labelLR;
        private System.Windows.Forms.Label labelAT;
        public lmDModeSelect lmModeSelect1;
        public lmSliderRatio sliderLimiterRatio;
        public lmSliderRT sliderLimiterRelease;
        public lmSliderAT sliderLimiterAttack;
        public lmSliderLimiterThreshold sliderLimiterThreshold;
        public lmSliderPNP sliderMixerReverb;
        public lmSliderPNP sliderMixerEcho;
        public lmSliderPNP sliderMixerMic;
        public lmSliderPNP sliderMixerMusic;
        
        private System.Windows.Forms.Label labelEchoLevel;
        private System.Windows.Forms.Label labelReverbLevel;
        private System.Windows.Forms.Label labelMICLevel;
        private System.Windows.Forms.Label labelMusicLevel;

        private renbeRen.solvaTor.Controls.lmPanelWithLabel panel1;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panel2;

        /// <summary>
        /// Builds the mixer panel at the top (height 120) and the limiter panel directly below it
        /// at y=120. The initial values set here, such as threshold index 50 and mode Fast, are
        /// replaced once InitUIFromData runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmModeSelect1 = new lmDModeSelect();
            this.labelLL = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.labelLR = new System.Windows.Forms.Label();
            this.labelLM = new System.Windows.Forms.Label();
            this.labelRT = new System.Windows.Forms.Label();
            this.panel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelMusicLevel = new System.Windows.Forms.Label();
            this.labelMICLevel = new System.Windows.Forms.Label();
            this.labelReverbLevel = new System.Windows.Forms.Label();
            this.labelEchoLevel = new System.Windows.Forms.Label();
            this.sliderLimiterRatio = new lmSliderRatio();
            this.sliderLimiterRelease = new lmSliderRT();
            this.sliderLimiterAttack = new lmSliderAT();
            this.sliderLimiterThreshold = new lmSliderLimiterThreshold();
            this.sliderMixerReverb = new lmSliderPNP();
            this.sliderMixerEcho = new lmSliderPNP();
            this.sliderMixerMic = new lmSliderPNP();
            this.sliderMixerMusic = new lmSliderPNP();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panel2.borderVisibleRight = true;
            this.panel2.Controls.Add(this.lmModeSelect1);
            this.panel2.Controls.Add(this.labelLL);
            this.panel2.Controls.Add(this.sliderLimiterRatio);
            this.panel2.Controls.Add(this.labelAT);
            this.panel2.Controls.Add(this.sliderLimiterRelease);
            this.panel2.Controls.Add(this.labelLR);
            this.panel2.Controls.Add(this.sliderLimiterAttack);
            this.panel2.Controls.Add(this.labelLM);
            this.panel2.Controls.Add(this.sliderLimiterThreshold);
            this.panel2.Controls.Add(this.labelRT);
            this.panel2.isShowLabel = false;
            this.panel2.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panel2.Location = new System.Drawing.Point(0, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(306, 135);
            this.panel2.TabIndex = 8;
            // 
            // lmModeSelect1
            // 
            this.lmModeSelect1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmModeSelect1.dMode = lmCore.lmMode.Fast;
            this.lmModeSelect1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmModeSelect1.Location = new System.Drawing.Point(96, 105);
            this.lmModeSelect1.Name = "lmModeSelect1";
            this.lmModeSelect1.Size = new System.Drawing.Size(181, 22);
            this.lmModeSelect1.TabIndex = 16;
            // 
            // labelLL
            // 
            this.labelLL.AutoSize = true;
            this.labelLL.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLL.ForeColor = System.Drawing.Color.White;
            this.labelLL.Location = new System.Drawing.Point(4, 12);
            this.labelLL.Name = "labelLL";
            this.labelLL.Size = new System.Drawing.Size(74, 15);
            this.labelLL.TabIndex = 8;
            this.labelLL.Text = "Limiter Level";
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelAT.ForeColor = System.Drawing.Color.White;
            this.labelAT.Location = new System.Drawing.Point(4, 36);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(70, 15);
            this.labelAT.TabIndex = 9;
            this.labelAT.Text = "Attack Time";
            // 
            // labelLR
            // 
            this.labelLR.AutoSize = true;
            this.labelLR.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLR.ForeColor = System.Drawing.Color.White;
            this.labelLR.Location = new System.Drawing.Point(4, 84);
            this.labelLR.Name = "labelLR";
            this.labelLR.Size = new System.Drawing.Size(34, 15);
            this.labelLR.TabIndex = 10;
            this.labelLR.Text = "Ratio";
            // 
            // labelLM
            // 
            this.labelLM.AutoSize = true;
            this.labelLM.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLM.ForeColor = System.Drawing.Color.White;
            this.labelLM.Location = new System.Drawing.Point(4, 108);
            this.labelLM.Name = "labelLM";
            this.labelLM.Size = new System.Drawing.Size(78, 15);
            this.labelLM.TabIndex = 10;
            this.labelLM.Text = "Limiter Mode";
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRT.ForeColor = System.Drawing.Color.White;
            this.labelRT.Location = new System.Drawing.Point(4, 60);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(75, 15);
            this.labelRT.TabIndex = 11;
            this.labelRT.Text = "Release Time";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panel1.borderVisibleBottom = true;
            this.panel1.borderVisibleRight = true;
            this.panel1.Controls.Add(this.sliderMixerReverb);
            this.panel1.Controls.Add(this.labelMusicLevel);
            this.panel1.Controls.Add(this.sliderMixerEcho);
            this.panel1.Controls.Add(this.labelMICLevel);
            this.panel1.Controls.Add(this.sliderMixerMic);
            this.panel1.Controls.Add(this.labelReverbLevel);
            this.panel1.Controls.Add(this.sliderMixerMusic);
            this.panel1.Controls.Add(this.labelEchoLevel);
            this.panel1.isShowLabel = false;
            this.panel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 120);
            this.panel1.TabIndex = 8;
            // 
            // labelMusicLevel
            // 
            this.labelMusicLevel.AutoSize = true;
            this.labelMusicLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelMusicLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicLevel.ForeColor = System.Drawing.Color.White;
            this.labelMusicLevel.Location = new System.Drawing.Point(4, 12);
            this.labelMusicLevel.Name = "labelMusicLevel";
            this.labelMusicLevel.Size = new System.Drawing.Size(69, 15);
            this.labelMusicLevel.TabIndex = 0;
            this.labelMusicLevel.Text = "Music Level";
            // 
            // labelMICLevel
            // 
            this.labelMICLevel.AutoSize = true;
            this.labelMICLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelMICLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMICLevel.ForeColor = System.Drawing.Color.White;
            this.labelMICLevel.Location = new System.Drawing.Point(4, 39);
            this.labelMICLevel.Name = "labelMICLevel";
            this.labelMICLevel.Size = new System.Drawing.Size(59, 15);
            this.labelMICLevel.TabIndex = 1;
            this.labelMICLevel.Text = "MIC Level";
            // 
            // labelReverbLevel
            // 
            this.labelReverbLevel.AutoSize = true;
            this.labelReverbLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelReverbLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelReverbLevel.ForeColor = System.Drawing.Color.White;
            this.labelReverbLevel.Location = new System.Drawing.Point(4, 93);
            this.labelReverbLevel.Name = "labelReverbLevel";
            this.labelReverbLevel.Size = new System.Drawing.Size(73, 15);
            this.labelReverbLevel.TabIndex = 2;
            this.labelReverbLevel.Text = "Reverb Level";
            // 
            // labelEchoLevel
            // 
            this.labelEchoLevel.AutoSize = true;
            this.labelEchoLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelEchoLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEchoLevel.ForeColor = System.Drawing.Color.White;
            this.labelEchoLevel.Location = new System.Drawing.Point(4, 66);
            this.labelEchoLevel.Name = "labelEchoLevel";
            this.labelEchoLevel.Size = new System.Drawing.Size(63, 15);
            this.labelEchoLevel.TabIndex = 3;
            this.labelEchoLevel.Text = "Echo Level";
            // 
            // sliderLimiterRatio
            // 
            this.sliderLimiterRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderLimiterRatio.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderLimiterRatio.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderLimiterRatio.backgroundNormal = global::renbeRen.Properties.Resources.output_mixer_slider_background_normal;
            this.sliderLimiterRatio.currIndex = 0;
            this.sliderLimiterRatio.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderLimiterRatio.Location = new System.Drawing.Point(96, 81);
            this.sliderLimiterRatio.Name = "sliderLimiterRatio";
            this.sliderLimiterRatio.Size = new System.Drawing.Size(200, 23);
            this.sliderLimiterRatio.TabIndex = 15;
            this.sliderLimiterRatio.ThumbEndX = 108;
            // 
            // sliderLimiterRelease
            // 
            this.sliderLimiterRelease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderLimiterRelease.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderLimiterRelease.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderLimiterRelease.backgroundNormal = global::renbeRen.Properties.Resources.output_mixer_slider_background_normal;
            this.sliderLimiterRelease.currIndex = 0;
            this.sliderLimiterRelease.Location = new System.Drawing.Point(96, 57);
            this.sliderLimiterRelease.Name = "sliderLimiterRelease";
            this.sliderLimiterRelease.Size = new System.Drawing.Size(200, 23);
            this.sliderLimiterRelease.TabIndex = 14;
            this.sliderLimiterRelease.ThumbEndX = 108;
            // 
            // sliderLimiterAttack
            // 
            this.sliderLimiterAttack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderLimiterAttack.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderLimiterAttack.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderLimiterAttack.backgroundNormal = global::renbeRen.Properties.Resources.output_mixer_slider_background_normal;
            this.sliderLimiterAttack.currIndex = 0;
            this.sliderLimiterAttack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderLimiterAttack.Location = new System.Drawing.Point(96, 33);
            this.sliderLimiterAttack.Name = "sliderLimiterAttack";
            this.sliderLimiterAttack.Size = new System.Drawing.Size(200, 23);
            this.sliderLimiterAttack.TabIndex = 13;
            this.sliderLimiterAttack.ThumbEndX = 108;
            // 
            // sliderLimiterThreshold
            // 
            this.sliderLimiterThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderLimiterThreshold.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderLimiterThreshold.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderLimiterThreshold.backgroundNormal = global::renbeRen.Properties.Resources.output_mixer_slider_background_normal;
            this.sliderLimiterThreshold.currIndex = 50;
            this.sliderLimiterThreshold.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderLimiterThreshold.Location = new System.Drawing.Point(96, 9);
            this.sliderLimiterThreshold.Name = "sliderLimiterThreshold";
            this.sliderLimiterThreshold.Size = new System.Drawing.Size(200, 23);
            this.sliderLimiterThreshold.TabIndex = 12;
            this.sliderLimiterThreshold.ThumbEndX = 108;
            // 
            // sliderMixerReverb
            // 
            this.sliderMixerReverb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMixerReverb.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderMixerReverb.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderMixerReverb.backgroundNormal = global::renbeRen.Properties.Resources.music_slider_background_normal;
            this.sliderMixerReverb.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMixerReverb.Location = new System.Drawing.Point(96, 91);
            this.sliderMixerReverb.Name = "sliderMixerReverb";
            this.sliderMixerReverb.phase = true;
            this.sliderMixerReverb.Size = new System.Drawing.Size(200, 18);
            this.sliderMixerReverb.step = 2;
            this.sliderMixerReverb.TabIndex = 7;
            this.sliderMixerReverb.ThumbEndX = 108;
            this.sliderMixerReverb.value = ((short)(0));
            // 
            // sliderMixerEcho
            // 
            this.sliderMixerEcho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMixerEcho.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderMixerEcho.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderMixerEcho.backgroundNormal = global::renbeRen.Properties.Resources.music_slider_background_normal;
            this.sliderMixerEcho.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMixerEcho.Location = new System.Drawing.Point(96, 65);
            this.sliderMixerEcho.Name = "sliderMixerEcho";
            this.sliderMixerEcho.phase = true;
            this.sliderMixerEcho.Size = new System.Drawing.Size(200, 18);
            this.sliderMixerEcho.step = 2;
            this.sliderMixerEcho.TabIndex = 6;
            this.sliderMixerEcho.ThumbEndX = 108;
            this.sliderMixerEcho.value = ((short)(0));
            // 
            // sliderMixerMic
            // 
            this.sliderMixerMic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMixerMic.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderMixerMic.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderMixerMic.backgroundNormal = global::renbeRen.Properties.Resources.music_slider_background_normal;
            this.sliderMixerMic.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMixerMic.Location = new System.Drawing.Point(96, 38);
            this.sliderMixerMic.Name = "sliderMixerMic";
            this.sliderMixerMic.phase = true;
            this.sliderMixerMic.Size = new System.Drawing.Size(200, 18);
            this.sliderMixerMic.step = 2;
            this.sliderMixerMic.TabIndex = 5;
            this.sliderMixerMic.ThumbEndX = 108;
            this.sliderMixerMic.value = ((short)(0));
            // 
            // sliderMixerMusic
            // 
            this.sliderMixerMusic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMixerMusic.background = global::renbeRen.Properties.Resources.output_mixer_slider_background;
            this.sliderMixerMusic.backgroundDisabled = global::renbeRen.Properties.Resources.output_mixer_slider_background_disabled;
            this.sliderMixerMusic.backgroundNormal = global::renbeRen.Properties.Resources.music_slider_background_normal;
            this.sliderMixerMusic.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMixerMusic.Location = new System.Drawing.Point(96, 11);
            this.sliderMixerMusic.Name = "sliderMixerMusic";
            this.sliderMixerMusic.phase = true;
            this.sliderMixerMusic.Size = new System.Drawing.Size(200, 18);
            this.sliderMixerMusic.step = 2;
            this.sliderMixerMusic.TabIndex = 4;
            this.sliderMixerMusic.ThumbEndX = 108;
            this.sliderMixerMusic.value = ((short)(0));
            // 
            // lmOutputMixerLimiter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "lmOutputMixerLimiter";
            this.Size = new System.Drawing.Size(308, 254);
            this.Load += new System.EventHandler(this.lmOutputMixerLimiter_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
