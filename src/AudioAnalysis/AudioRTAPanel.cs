/*
 * Bottom-bar control for the real-time analyser: a switch, and a button whose text shows the
 * analyser's state. A switch change goes through the shared settings window. The panel then reads
 * the state back from the AudioAnalysis instance, so the switch shows what the analyser did rather
 * than what was clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// The analyser on FormMain's bottom bar: a switch that turns RTA on or off, and a button
    /// showing the RTA state (with the sample rate while on) that opens the settings window.
    /// </summary>
    public class AudioRTAPanel : UserControl
    {
        /// <summary>
        /// The shared analyser instance; the panel only reads isON from it.
        /// </summary>
        private AudioAnalysis audioAnalysis = AudioAnalysis.GetInstance();

        public AudioRTAPanel()
        {
            InitializeComponent();
        }

        public void LoadLanguage()
        {
            InitUIFromData();
        }

        /// <summary>
        /// Shows the analyser's current state.
        /// </summary>
        public void InitUIFromData()
        {
            bool isON = this.audioAnalysis.isON;
            this.chkRTA.UpdateCheck(isON);
            // Labels come from the language dictionary, so LoadLanguage only has to rebuild the
            // text.
            string text = lmResource.GetInstance()._strDict[isON ? "RTAON" : "RTAOFF"];
            FormAudioAnalysisSetting form = AudioAnalysis.formFFTSetting;
            if (isON && form != null)
            {
                // The sample rate is added only while on and only once the settings window exists,
                // because that window's formatter produces it.
                text += "  " + form.SampleFreq2Str(AudioAnalysis.audioParam.samplingFreq);
            }
            this.btnRTASetting.Text = text;
        }

        /// <summary>
        /// The settings window switches the analyser, so its devices and settings apply. Before
        /// the window has ever been shown its controls are not set up, so it is shown first.
        /// </summary>
        private void chkRTA_CheckedChanged(object sender, EventArgs e)
        {
            FormAudioAnalysisSetting form = AudioAnalysis.formFFTSetting;
            if (form != null)
            {
                if (!form.IsHandleCreated)
                {
                    form.ShowSetting();
                }
                form.UpdateRTAState(this.chkRTA.Checked);
            }
            // Re-reading the state puts the switch back when no settings window exists, since
            // nothing then changed the analyser.
            InitUIFromData();
        }

        private void btnRTASetting_Click(object sender, EventArgs e)
        {
            FormAudioAnalysisSetting form = AudioAnalysis.formFFTSetting;
            if (form != null)
            {
                form.ShowSetting();
                form.Activate();
            }
        }

        private ChkBox chkRTA;
        private MButton btnRTASetting;

        private void InitializeComponent()
        {
            this.chkRTA = new ChkBox();
            this.btnRTASetting = new MButton();
            this.SuspendLayout();
            // 
            // chkRTA
            // 
            this.chkRTA.autoCheck = true;
            this.chkRTA.BackColor = System.Drawing.Color.Transparent;
            this.chkRTA.checkedBack = Resources.power_off;
            this.chkRTA.uncheckedBack = Resources.power_on;
            this.chkRTA.Location = new System.Drawing.Point(0, 0);
            this.chkRTA.Name = "chkRTA";
            this.chkRTA.Size = new System.Drawing.Size(22, 22);
            this.chkRTA.TabIndex = 0;
            this.chkRTA.CheckedChanged += new System.EventHandler<System.EventArgs>(this.chkRTA_CheckedChanged);
            // 
            // btnRTASetting
            // 
            this.btnRTASetting.BackColor = System.Drawing.Color.Transparent;
            this.btnRTASetting.backDisabled = Resources.btn_disabled;
            this.btnRTASetting.backHover = Resources.btn_hover;
            this.btnRTASetting.backNormal = Resources.btn_normal;
            this.btnRTASetting.backPressed = Resources.btn_pressed;
            this.btnRTASetting.ForeColor = System.Drawing.Color.White;
            this.btnRTASetting.Location = new System.Drawing.Point(26, 0);
            this.btnRTASetting.Name = "btnRTASetting";
            this.btnRTASetting.Size = new System.Drawing.Size(180, 22);
            this.btnRTASetting.TabIndex = 1;
            this.btnRTASetting.Text = "RTA: OFF";
            this.btnRTASetting.Click += new System.EventHandler(this.btnRTASetting_Click);
            // 
            // AudioRTAPanel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkRTA);
            this.Controls.Add(this.btnRTASetting);
            this.Name = "AudioRTAPanel";
            this.Size = new System.Drawing.Size(206, 22);
            this.ResumeLayout(false);
        }
    }
}
