using renbeRen.solvaTor.Controls;
using renbeRen.Properties;
namespace renbeRen
{
    partial class FormEffect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(renbeRen.FormEffect));
            this.panelReverb = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderReverbMusicLpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.sliderReverbMusicHpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.sliderReverbMicLpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.sliderReverbDelayTime = new renbeRen.solvaTor.DelayTime();
            this.sliderReverbMicHpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.lmSliderDamp2 = new renbeRen.solvaTor.lmSliderDamp();
            this.labelMICReverbLevel = new System.Windows.Forms.Label();
            this.lmSliderDamp1 = new renbeRen.solvaTor.lmSliderDamp();
            this.labelMICReverbDirectLevel = new System.Windows.Forms.Label();
            this.labelReverbMICHPF = new System.Windows.Forms.Label();
            this.labelReverbMICLPF = new System.Windows.Forms.Label();
            this.labelMusic2Reverb = new System.Windows.Forms.Label();
            this.labelReverbMusicHPF = new System.Windows.Forms.Label();
            this.labelReverbBassDamp = new System.Windows.Forms.Label();
            this.labelReverbMusicLPF = new System.Windows.Forms.Label();
            this.labelReverbPreDelay = new System.Windows.Forms.Label();
            this.sliderReverbPreDelay = new renbeRen.solvaTor.lmSliderTime();
            this.labelReverbTime = new System.Windows.Forms.Label();
            this.labelReverbTrebleDamp = new System.Windows.Forms.Label();
            this.sliderReverbLevel = new renbeRen.solvaTor.lmSliderPNP();
            this.sliderMusicToReverbLevel = new renbeRen.solvaTor.lmSliderPNP();
            this.sliderReverbDirectLevel = new renbeRen.solvaTor.lmSliderPNP();
            this.panelEcho = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderEchoLpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.sliderEchoHpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.sliderEchoRchDelayTime = new renbeRen.solvaTor.lmSliderP();
            this.labelMICEchoLevel = new System.Windows.Forms.Label();
            this.sliderEchoRchPreDelay = new renbeRen.solvaTor.lmSliderP();
            this.labelMICEchoDirectLevel = new System.Windows.Forms.Label();
            this.sliderEchoRepeat = new renbeRen.solvaTor.lmSliderP();
            this.labelEchoHPF = new System.Windows.Forms.Label();
            this.sliderEchoDelayTime = new renbeRen.solvaTor.lmSliderTime();
            this.labelEchoLPF = new System.Windows.Forms.Label();
            this.sliderEchoPreDelay = new renbeRen.solvaTor.lmSliderTime();
            this.labelEchoPreDelay = new System.Windows.Forms.Label();
            this.labelEchoDelayTime = new System.Windows.Forms.Label();
            this.labelEchoRepeat = new System.Windows.Forms.Label();
            this.sliderEchoDirectLevel = new renbeRen.solvaTor.lmSliderPNP();
            this.labelEchoRCHPreDelay = new System.Windows.Forms.Label();
            this.sliderEchoLevel = new renbeRen.solvaTor.lmSliderPNP();
            this.labelEchoRCHDelayTime = new System.Windows.Forms.Label();
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelEQBand = new renbeRen.solvaTor.Controls.MLabel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelReverb.SuspendLayout();
            this.panelEcho.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReverb
            // 
            this.panelReverb.borderVisibleRight = true;
            this.panelReverb.Controls.Add(this.sliderReverbMusicLpfFreq);
            this.panelReverb.Controls.Add(this.sliderReverbMusicHpfFreq);
            this.panelReverb.Controls.Add(this.sliderReverbMicLpfFreq);
            this.panelReverb.Controls.Add(this.sliderReverbDelayTime);
            this.panelReverb.Controls.Add(this.sliderReverbMicHpfFreq);
            this.panelReverb.Controls.Add(this.lmSliderDamp2);
            this.panelReverb.Controls.Add(this.labelMICReverbLevel);
            this.panelReverb.Controls.Add(this.lmSliderDamp1);
            this.panelReverb.Controls.Add(this.labelMICReverbDirectLevel);
            this.panelReverb.Controls.Add(this.labelReverbMICHPF);
            this.panelReverb.Controls.Add(this.labelReverbMICLPF);
            this.panelReverb.Controls.Add(this.labelMusic2Reverb);
            this.panelReverb.Controls.Add(this.labelReverbMusicHPF);
            this.panelReverb.Controls.Add(this.labelReverbBassDamp);
            this.panelReverb.Controls.Add(this.labelReverbMusicLPF);
            this.panelReverb.Controls.Add(this.labelReverbPreDelay);
            this.panelReverb.Controls.Add(this.sliderReverbPreDelay);
            this.panelReverb.Controls.Add(this.labelReverbTime);
            this.panelReverb.Controls.Add(this.labelReverbTrebleDamp);
            this.panelReverb.Controls.Add(this.sliderReverbLevel);
            this.panelReverb.Controls.Add(this.sliderMusicToReverbLevel);
            this.panelReverb.Controls.Add(this.sliderReverbDirectLevel);
            this.panelReverb.isShowLabel = false;
            this.panelReverb.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelReverb.Location = new System.Drawing.Point(861, 0);
            this.panelReverb.Name = "panelReverb";
            this.panelReverb.Size = new System.Drawing.Size(400, 259);
            this.panelReverb.TabIndex = 14;
            // 
            // sliderReverbMusicLpfFreq
            // 
            this.sliderReverbMusicLpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbMusicLpfFreq.background = Resources.effect_slider_background;
            this.sliderReverbMusicLpfFreq.backgroundDisabled = Resources.effect_slider_background_disabled;
            this.sliderReverbMusicLpfFreq.backgroundNormal = Resources.effect_slider_background_normal;
            this.sliderReverbMusicLpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbMusicLpfFreq.Location = new System.Drawing.Point(149, 126);
            this.sliderReverbMusicLpfFreq.Name = "sliderReverbMusicLpfFreq";
            this.sliderReverbMusicLpfFreq.Size = new System.Drawing.Size(225, 20);
            this.sliderReverbMusicLpfFreq.TabIndex = 15;
            this.sliderReverbMusicLpfFreq.ThumbEndX = 136;
            this.sliderReverbMusicLpfFreq.v = ((short)(0));
            // 
            // sliderReverbMusicHpfFreq
            // 
            this.sliderReverbMusicHpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbMusicHpfFreq.background = Resources.effect_slider_background;
            this.sliderReverbMusicHpfFreq.backgroundDisabled = Resources.effect_slider_background_disabled;
            this.sliderReverbMusicHpfFreq.backgroundNormal = Resources.effect_slider_background_normal;
            this.sliderReverbMusicHpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbMusicHpfFreq.Location = new System.Drawing.Point(149, 103);
            this.sliderReverbMusicHpfFreq.Name = "sliderReverbMusicHpfFreq";
            this.sliderReverbMusicHpfFreq.Size = new System.Drawing.Size(225, 20);
            this.sliderReverbMusicHpfFreq.TabIndex = 14;
            this.sliderReverbMusicHpfFreq.ThumbEndX = 136;
            this.sliderReverbMusicHpfFreq.v = ((short)(0));
            // 
            // sliderReverbMicLpfFreq
            // 
            this.sliderReverbMicLpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbMicLpfFreq.background = Resources.effect_slider_background;
            this.sliderReverbMicLpfFreq.backgroundDisabled = Resources.effect_slider_background_disabled;
            this.sliderReverbMicLpfFreq.backgroundNormal = Resources.effect_slider_background_normal;
            this.sliderReverbMicLpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbMicLpfFreq.Location = new System.Drawing.Point(149, 80);
            this.sliderReverbMicLpfFreq.Name = "sliderReverbMicLpfFreq";
            this.sliderReverbMicLpfFreq.Size = new System.Drawing.Size(225, 20);
            this.sliderReverbMicLpfFreq.TabIndex = 11;
            this.sliderReverbMicLpfFreq.ThumbEndX = 136;
            this.sliderReverbMicLpfFreq.v = ((short)(0));
            // 
            // sliderReverbDelayTime
            // 
            this.sliderReverbDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbDelayTime.currIndex = ((short)(0));
            this.sliderReverbDelayTime.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbDelayTime.Location = new System.Drawing.Point(149, 170);
            this.sliderReverbDelayTime.maxIndex = ((short)(100));
            this.sliderReverbDelayTime.Name = "sliderReverbDelayTime";
            this.sliderReverbDelayTime.Size = new System.Drawing.Size(225, 18);
            this.sliderReverbDelayTime.step = 1F;
            this.sliderReverbDelayTime.TabIndex = 13;
            // 
            // sliderReverbMicHpfFreq
            // 
            this.sliderReverbMicHpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbMicHpfFreq.background = Resources.effect_slider_background;
            this.sliderReverbMicHpfFreq.backgroundDisabled = Resources.effect_slider_background_disabled;
            this.sliderReverbMicHpfFreq.backgroundNormal = Resources.effect_slider_background_normal;
            this.sliderReverbMicHpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbMicHpfFreq.Location = new System.Drawing.Point(149, 57);
            this.sliderReverbMicHpfFreq.Name = "sliderReverbMicHpfFreq";
            this.sliderReverbMicHpfFreq.Size = new System.Drawing.Size(225, 20);
            this.sliderReverbMicHpfFreq.TabIndex = 10;
            this.sliderReverbMicHpfFreq.ThumbEndX = 136;
            this.sliderReverbMicHpfFreq.v = ((short)(0));
            // 
            // lmSliderDamp2
            // 
            this.lmSliderDamp2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmSliderDamp2.currIndex = ((short)(0));
            this.lmSliderDamp2.Location = new System.Drawing.Point(149, 212);
            this.lmSliderDamp2.Name = "lmSliderDamp2";
            this.lmSliderDamp2.Size = new System.Drawing.Size(225, 18);
            this.lmSliderDamp2.TabIndex = 12;
            // 
            // labelMICReverbLevel
            // 
            this.labelMICReverbLevel.AutoSize = true;
            this.labelMICReverbLevel.ForeColor = System.Drawing.Color.White;
            this.labelMICReverbLevel.Location = new System.Drawing.Point(8, 16);
            this.labelMICReverbLevel.Name = "labelMICReverbLevel";
            this.labelMICReverbLevel.Size = new System.Drawing.Size(98, 15);
            this.labelMICReverbLevel.TabIndex = 0;
            this.labelMICReverbLevel.Text = "MIC Reverb Level";
            // 
            // lmSliderDamp1
            // 
            this.lmSliderDamp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmSliderDamp1.currIndex = ((short)(0));
            this.lmSliderDamp1.Location = new System.Drawing.Point(149, 191);
            this.lmSliderDamp1.Name = "lmSliderDamp1";
            this.lmSliderDamp1.Size = new System.Drawing.Size(225, 18);
            this.lmSliderDamp1.TabIndex = 11;
            // 
            // labelMICReverbDirectLevel
            // 
            this.labelMICReverbDirectLevel.AutoSize = true;
            this.labelMICReverbDirectLevel.ForeColor = System.Drawing.Color.White;
            this.labelMICReverbDirectLevel.Location = new System.Drawing.Point(8, 38);
            this.labelMICReverbDirectLevel.Name = "labelMICReverbDirectLevel";
            this.labelMICReverbDirectLevel.Size = new System.Drawing.Size(93, 15);
            this.labelMICReverbDirectLevel.TabIndex = 0;
            this.labelMICReverbDirectLevel.Text = "MIC Direct Level";
            // 
            // labelReverbMICHPF
            // 
            this.labelReverbMICHPF.AutoSize = true;
            this.labelReverbMICHPF.ForeColor = System.Drawing.Color.White;
            this.labelReverbMICHPF.Location = new System.Drawing.Point(8, 60);
            this.labelReverbMICHPF.Name = "labelReverbMICHPF";
            this.labelReverbMICHPF.Size = new System.Drawing.Size(91, 15);
            this.labelReverbMICHPF.TabIndex = 0;
            this.labelReverbMICHPF.Text = "Reverb Mic HPF";
            // 
            // labelReverbMICLPF
            // 
            this.labelReverbMICLPF.AutoSize = true;
            this.labelReverbMICLPF.ForeColor = System.Drawing.Color.White;
            this.labelReverbMICLPF.Location = new System.Drawing.Point(8, 82);
            this.labelReverbMICLPF.Name = "labelReverbMICLPF";
            this.labelReverbMICLPF.Size = new System.Drawing.Size(88, 15);
            this.labelReverbMICLPF.TabIndex = 0;
            this.labelReverbMICLPF.Text = "Reverb Mic LPF";
            // 
            // labelMusic2Reverb
            // 
            this.labelMusic2Reverb.AutoSize = true;
            this.labelMusic2Reverb.ForeColor = System.Drawing.Color.White;
            this.labelMusic2Reverb.Location = new System.Drawing.Point(8, 236);
            this.labelMusic2Reverb.Name = "labelMusic2Reverb";
            this.labelMusic2Reverb.Size = new System.Drawing.Size(92, 15);
            this.labelMusic2Reverb.TabIndex = 8;
            this.labelMusic2Reverb.Text = "Music to Reverb";
            // 
            // labelReverbMusicHPF
            // 
            this.labelReverbMusicHPF.AutoSize = true;
            this.labelReverbMusicHPF.ForeColor = System.Drawing.Color.White;
            this.labelReverbMusicHPF.Location = new System.Drawing.Point(8, 104);
            this.labelReverbMusicHPF.Name = "labelReverbMusicHPF";
            this.labelReverbMusicHPF.Size = new System.Drawing.Size(103, 15);
            this.labelReverbMusicHPF.TabIndex = 0;
            this.labelReverbMusicHPF.Text = "Reverb Music HPF";
            // 
            // labelReverbBassDamp
            // 
            this.labelReverbBassDamp.AutoSize = true;
            this.labelReverbBassDamp.ForeColor = System.Drawing.Color.White;
            this.labelReverbBassDamp.Location = new System.Drawing.Point(8, 192);
            this.labelReverbBassDamp.Name = "labelReverbBassDamp";
            this.labelReverbBassDamp.Size = new System.Drawing.Size(104, 15);
            this.labelReverbBassDamp.TabIndex = 8;
            this.labelReverbBassDamp.Text = "Reverb Bass Damp";
            // 
            // labelReverbMusicLPF
            // 
            this.labelReverbMusicLPF.AutoSize = true;
            this.labelReverbMusicLPF.ForeColor = System.Drawing.Color.White;
            this.labelReverbMusicLPF.Location = new System.Drawing.Point(8, 126);
            this.labelReverbMusicLPF.Name = "labelReverbMusicLPF";
            this.labelReverbMusicLPF.Size = new System.Drawing.Size(100, 15);
            this.labelReverbMusicLPF.TabIndex = 0;
            this.labelReverbMusicLPF.Text = "Reverb Music LPF";
            // 
            // labelReverbPreDelay
            // 
            this.labelReverbPreDelay.AutoSize = true;
            this.labelReverbPreDelay.ForeColor = System.Drawing.Color.White;
            this.labelReverbPreDelay.Location = new System.Drawing.Point(8, 148);
            this.labelReverbPreDelay.Name = "labelReverbPreDelay";
            this.labelReverbPreDelay.Size = new System.Drawing.Size(95, 15);
            this.labelReverbPreDelay.TabIndex = 0;
            this.labelReverbPreDelay.Text = "Reverb Pre Delay";
            // 
            // sliderReverbPreDelay
            // 
            this.sliderReverbPreDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbPreDelay.currIndex = ((short)(0));
            this.sliderReverbPreDelay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbPreDelay.Location = new System.Drawing.Point(149, 149);
            this.sliderReverbPreDelay.maxIndex = ((short)(100));
            this.sliderReverbPreDelay.Name = "sliderReverbPreDelay";
            this.sliderReverbPreDelay.Size = new System.Drawing.Size(225, 18);
            this.sliderReverbPreDelay.step = 1F;
            this.sliderReverbPreDelay.TabIndex = 5;
            // 
            // labelReverbTime
            // 
            this.labelReverbTime.AutoSize = true;
            this.labelReverbTime.ForeColor = System.Drawing.Color.White;
            this.labelReverbTime.Location = new System.Drawing.Point(8, 170);
            this.labelReverbTime.Name = "labelReverbTime";
            this.labelReverbTime.Size = new System.Drawing.Size(72, 15);
            this.labelReverbTime.TabIndex = 0;
            this.labelReverbTime.Text = "Reverb Time";
            // 
            // labelReverbTrebleDamp
            // 
            this.labelReverbTrebleDamp.AutoSize = true;
            this.labelReverbTrebleDamp.ForeColor = System.Drawing.Color.White;
            this.labelReverbTrebleDamp.Location = new System.Drawing.Point(8, 214);
            this.labelReverbTrebleDamp.Name = "labelReverbTrebleDamp";
            this.labelReverbTrebleDamp.Size = new System.Drawing.Size(112, 15);
            this.labelReverbTrebleDamp.TabIndex = 0;
            this.labelReverbTrebleDamp.Text = "Reverb Treble Damp";
            // 
            // sliderReverbLevel
            // 
            this.sliderReverbLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbLevel.background = ((System.Drawing.Image)(resources.GetObject("sliderReverbLevel.background")));
            this.sliderReverbLevel.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderReverbLevel.backgroundDisabled")));
            this.sliderReverbLevel.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderReverbLevel.backgroundNormal")));
            this.sliderReverbLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbLevel.Location = new System.Drawing.Point(149, 15);
            this.sliderReverbLevel.Name = "sliderReverbLevel";
            this.sliderReverbLevel.phase = false;
            this.sliderReverbLevel.Size = new System.Drawing.Size(225, 18);
            this.sliderReverbLevel.step = ((short)(1));
            this.sliderReverbLevel.TabIndex = 1;
            this.sliderReverbLevel.ThumbEndX = 136;
            this.sliderReverbLevel.value = ((short)(0));
            // 
            // sliderMusicToReverbLevel
            // 
            this.sliderMusicToReverbLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMusicToReverbLevel.background = ((System.Drawing.Image)(resources.GetObject("sliderMusicToReverbLevel.background")));
            this.sliderMusicToReverbLevel.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderMusicToReverbLevel.backgroundDisabled")));
            this.sliderMusicToReverbLevel.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderMusicToReverbLevel.backgroundNormal")));
            this.sliderMusicToReverbLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMusicToReverbLevel.Location = new System.Drawing.Point(149, 233);
            this.sliderMusicToReverbLevel.Name = "sliderMusicToReverbLevel";
            this.sliderMusicToReverbLevel.phase = false;
            this.sliderMusicToReverbLevel.Size = new System.Drawing.Size(225, 18);
            this.sliderMusicToReverbLevel.step = ((short)(1));
            this.sliderMusicToReverbLevel.TabIndex = 2;
            this.sliderMusicToReverbLevel.ThumbEndX = 136;
            this.sliderMusicToReverbLevel.value = ((short)(0));
            // 
            // sliderReverbDirectLevel
            // 
            this.sliderReverbDirectLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderReverbDirectLevel.background = ((System.Drawing.Image)(resources.GetObject("sliderReverbDirectLevel.background")));
            this.sliderReverbDirectLevel.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderReverbDirectLevel.backgroundDisabled")));
            this.sliderReverbDirectLevel.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderReverbDirectLevel.backgroundNormal")));
            this.sliderReverbDirectLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderReverbDirectLevel.Location = new System.Drawing.Point(149, 36);
            this.sliderReverbDirectLevel.Name = "sliderReverbDirectLevel";
            this.sliderReverbDirectLevel.phase = false;
            this.sliderReverbDirectLevel.Size = new System.Drawing.Size(225, 18);
            this.sliderReverbDirectLevel.step = ((short)(1));
            this.sliderReverbDirectLevel.TabIndex = 2;
            this.sliderReverbDirectLevel.ThumbEndX = 136;
            this.sliderReverbDirectLevel.value = ((short)(0));
            // 
            // panelEcho
            // 
            this.panelEcho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelEcho.borderVisibleRight = true;
            this.panelEcho.Controls.Add(this.sliderEchoLpfFreq);
            this.panelEcho.Controls.Add(this.sliderEchoHpfFreq);
            this.panelEcho.Controls.Add(this.sliderEchoRchDelayTime);
            this.panelEcho.Controls.Add(this.labelMICEchoLevel);
            this.panelEcho.Controls.Add(this.sliderEchoRchPreDelay);
            this.panelEcho.Controls.Add(this.labelMICEchoDirectLevel);
            this.panelEcho.Controls.Add(this.sliderEchoRepeat);
            this.panelEcho.Controls.Add(this.labelEchoHPF);
            this.panelEcho.Controls.Add(this.sliderEchoDelayTime);
            this.panelEcho.Controls.Add(this.labelEchoLPF);
            this.panelEcho.Controls.Add(this.sliderEchoPreDelay);
            this.panelEcho.Controls.Add(this.labelEchoPreDelay);
            this.panelEcho.Controls.Add(this.labelEchoDelayTime);
            this.panelEcho.Controls.Add(this.labelEchoRepeat);
            this.panelEcho.Controls.Add(this.sliderEchoDirectLevel);
            this.panelEcho.Controls.Add(this.labelEchoRCHPreDelay);
            this.panelEcho.Controls.Add(this.sliderEchoLevel);
            this.panelEcho.Controls.Add(this.labelEchoRCHDelayTime);
            this.panelEcho.isShowLabel = false;
            this.panelEcho.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEcho.Location = new System.Drawing.Point(455, 0);
            this.panelEcho.Name = "panelEcho";
            this.panelEcho.Size = new System.Drawing.Size(400, 259);
            this.panelEcho.TabIndex = 13;
            // 
            // sliderEchoLpfFreq
            // 
            this.sliderEchoLpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoLpfFreq.background = global::renbeRen.Properties.Resources.effect_slider_background;
            this.sliderEchoLpfFreq.backgroundDisabled = global::renbeRen.Properties.Resources.effect_slider_background_disabled;
            this.sliderEchoLpfFreq.backgroundNormal = global::renbeRen.Properties.Resources.effect_slider_background_normal;
            this.sliderEchoLpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoLpfFreq.Location = new System.Drawing.Point(156, 95);
            this.sliderEchoLpfFreq.Name = "sliderEchoLpfFreq";
            this.sliderEchoLpfFreq.Size = new System.Drawing.Size(225, 20);
            this.sliderEchoLpfFreq.TabIndex = 9;
            this.sliderEchoLpfFreq.ThumbEndX = 136;
            this.sliderEchoLpfFreq.v = ((short)(0));
            // 
            // sliderEchoHpfFreq
            // 
            this.sliderEchoHpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoHpfFreq.background = global::renbeRen.Properties.Resources.effect_slider_background;
            this.sliderEchoHpfFreq.backgroundDisabled = global::renbeRen.Properties.Resources.effect_slider_background_disabled;
            this.sliderEchoHpfFreq.backgroundNormal = global::renbeRen.Properties.Resources.effect_slider_background_normal;
            this.sliderEchoHpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoHpfFreq.Location = new System.Drawing.Point(156, 67);
            this.sliderEchoHpfFreq.Name = "sliderEchoHpfFreq";
            this.sliderEchoHpfFreq.Size = new System.Drawing.Size(225, 20);
            this.sliderEchoHpfFreq.TabIndex = 8;
            this.sliderEchoHpfFreq.ThumbEndX = 136;
            this.sliderEchoHpfFreq.v = ((short)(0));
            // 
            // sliderEchoRchDelayTime
            // 
            this.sliderEchoRchDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoRchDelayTime.baseValue = ((short)(0));
            this.sliderEchoRchDelayTime.currIndex = ((short)(0));
            this.sliderEchoRchDelayTime.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoRchDelayTime.Location = new System.Drawing.Point(156, 227);
            this.sliderEchoRchDelayTime.maxIndex = ((short)(100));
            this.sliderEchoRchDelayTime.Name = "sliderEchoRchDelayTime";
            this.sliderEchoRchDelayTime.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoRchDelayTime.step = 1F;
            this.sliderEchoRchDelayTime.TabIndex = 7;
            // 
            // labelMICEchoLevel
            // 
            this.labelMICEchoLevel.AutoSize = true;
            this.labelMICEchoLevel.ForeColor = System.Drawing.Color.White;
            this.labelMICEchoLevel.Location = new System.Drawing.Point(8, 16);
            this.labelMICEchoLevel.Name = "labelMICEchoLevel";
            this.labelMICEchoLevel.Size = new System.Drawing.Size(88, 15);
            this.labelMICEchoLevel.TabIndex = 0;
            this.labelMICEchoLevel.Text = "MIC Echo Level";
            // 
            // sliderEchoRchPreDelay
            // 
            this.sliderEchoRchPreDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoRchPreDelay.baseValue = ((short)(0));
            this.sliderEchoRchPreDelay.currIndex = ((short)(0));
            this.sliderEchoRchPreDelay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoRchPreDelay.Location = new System.Drawing.Point(156, 201);
            this.sliderEchoRchPreDelay.maxIndex = ((short)(100));
            this.sliderEchoRchPreDelay.Name = "sliderEchoRchPreDelay";
            this.sliderEchoRchPreDelay.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoRchPreDelay.step = 1F;
            this.sliderEchoRchPreDelay.TabIndex = 7;
            // 
            // labelMICEchoDirectLevel
            // 
            this.labelMICEchoDirectLevel.AutoSize = true;
            this.labelMICEchoDirectLevel.ForeColor = System.Drawing.Color.White;
            this.labelMICEchoDirectLevel.Location = new System.Drawing.Point(8, 43);
            this.labelMICEchoDirectLevel.Name = "labelMICEchoDirectLevel";
            this.labelMICEchoDirectLevel.Size = new System.Drawing.Size(93, 15);
            this.labelMICEchoDirectLevel.TabIndex = 0;
            this.labelMICEchoDirectLevel.Text = "MIC Direct Level";
            // 
            // sliderEchoRepeat
            // 
            this.sliderEchoRepeat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoRepeat.baseValue = ((short)(0));
            this.sliderEchoRepeat.currIndex = ((short)(0));
            this.sliderEchoRepeat.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoRepeat.Location = new System.Drawing.Point(156, 175);
            this.sliderEchoRepeat.maxIndex = ((short)(100));
            this.sliderEchoRepeat.Name = "sliderEchoRepeat";
            this.sliderEchoRepeat.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoRepeat.step = 1F;
            this.sliderEchoRepeat.TabIndex = 7;
            // 
            // labelEchoHPF
            // 
            this.labelEchoHPF.AutoSize = true;
            this.labelEchoHPF.ForeColor = System.Drawing.Color.White;
            this.labelEchoHPF.Location = new System.Drawing.Point(8, 70);
            this.labelEchoHPF.Name = "labelEchoHPF";
            this.labelEchoHPF.Size = new System.Drawing.Size(58, 15);
            this.labelEchoHPF.TabIndex = 0;
            this.labelEchoHPF.Text = "Echo HPF";
            // 
            // sliderEchoDelayTime
            // 
            this.sliderEchoDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoDelayTime.currIndex = ((short)(0));
            this.sliderEchoDelayTime.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoDelayTime.Location = new System.Drawing.Point(156, 149);
            this.sliderEchoDelayTime.maxIndex = ((short)(100));
            this.sliderEchoDelayTime.Name = "sliderEchoDelayTime";
            this.sliderEchoDelayTime.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoDelayTime.step = 1F;
            this.sliderEchoDelayTime.TabIndex = 6;
            // 
            // labelEchoLPF
            // 
            this.labelEchoLPF.AutoSize = true;
            this.labelEchoLPF.ForeColor = System.Drawing.Color.White;
            this.labelEchoLPF.Location = new System.Drawing.Point(8, 97);
            this.labelEchoLPF.Name = "labelEchoLPF";
            this.labelEchoLPF.Size = new System.Drawing.Size(55, 15);
            this.labelEchoLPF.TabIndex = 0;
            this.labelEchoLPF.Text = "Echo LPF";
            // 
            // sliderEchoPreDelay
            // 
            this.sliderEchoPreDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoPreDelay.currIndex = ((short)(0));
            this.sliderEchoPreDelay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoPreDelay.Location = new System.Drawing.Point(156, 123);
            this.sliderEchoPreDelay.maxIndex = ((short)(100));
            this.sliderEchoPreDelay.Name = "sliderEchoPreDelay";
            this.sliderEchoPreDelay.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoPreDelay.step = 1F;
            this.sliderEchoPreDelay.TabIndex = 5;
            // 
            // labelEchoPreDelay
            // 
            this.labelEchoPreDelay.AutoSize = true;
            this.labelEchoPreDelay.ForeColor = System.Drawing.Color.White;
            this.labelEchoPreDelay.Location = new System.Drawing.Point(8, 124);
            this.labelEchoPreDelay.Name = "labelEchoPreDelay";
            this.labelEchoPreDelay.Size = new System.Drawing.Size(85, 15);
            this.labelEchoPreDelay.TabIndex = 0;
            this.labelEchoPreDelay.Text = "Echo Pre Delay";
            // 
            // labelEchoDelayTime
            // 
            this.labelEchoDelayTime.AutoSize = true;
            this.labelEchoDelayTime.ForeColor = System.Drawing.Color.White;
            this.labelEchoDelayTime.Location = new System.Drawing.Point(8, 151);
            this.labelEchoDelayTime.Name = "labelEchoDelayTime";
            this.labelEchoDelayTime.Size = new System.Drawing.Size(94, 15);
            this.labelEchoDelayTime.TabIndex = 0;
            this.labelEchoDelayTime.Text = "Echo Delay Time";
            // 
            // labelEchoRepeat
            // 
            this.labelEchoRepeat.AutoSize = true;
            this.labelEchoRepeat.ForeColor = System.Drawing.Color.White;
            this.labelEchoRepeat.Location = new System.Drawing.Point(8, 178);
            this.labelEchoRepeat.Name = "labelEchoRepeat";
            this.labelEchoRepeat.Size = new System.Drawing.Size(72, 15);
            this.labelEchoRepeat.TabIndex = 0;
            this.labelEchoRepeat.Text = "Echo Repeat";
            // 
            // sliderEchoDirectLevel
            // 
            this.sliderEchoDirectLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoDirectLevel.background = ((System.Drawing.Image)(resources.GetObject("sliderEchoDirectLevel.background")));
            this.sliderEchoDirectLevel.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderEchoDirectLevel.backgroundDisabled")));
            this.sliderEchoDirectLevel.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderEchoDirectLevel.backgroundNormal")));
            this.sliderEchoDirectLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoDirectLevel.Location = new System.Drawing.Point(156, 41);
            this.sliderEchoDirectLevel.Name = "sliderEchoDirectLevel";
            this.sliderEchoDirectLevel.phase = false;
            this.sliderEchoDirectLevel.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoDirectLevel.step = ((short)(1));
            this.sliderEchoDirectLevel.TabIndex = 2;
            this.sliderEchoDirectLevel.ThumbEndX = 136;
            this.sliderEchoDirectLevel.value = ((short)(0));
            // 
            // labelEchoRCHPreDelay
            // 
            this.labelEchoRCHPreDelay.AutoSize = true;
            this.labelEchoRCHPreDelay.ForeColor = System.Drawing.Color.White;
            this.labelEchoRCHPreDelay.Location = new System.Drawing.Point(8, 205);
            this.labelEchoRCHPreDelay.Name = "labelEchoRCHPreDelay";
            this.labelEchoRCHPreDelay.Size = new System.Drawing.Size(115, 15);
            this.labelEchoRCHPreDelay.TabIndex = 0;
            this.labelEchoRCHPreDelay.Text = "Echo R CH Pre Delay";
            // 
            // sliderEchoLevel
            // 
            this.sliderEchoLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEchoLevel.background = ((System.Drawing.Image)(resources.GetObject("sliderEchoLevel.background")));
            this.sliderEchoLevel.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderEchoLevel.backgroundDisabled")));
            this.sliderEchoLevel.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderEchoLevel.backgroundNormal")));
            this.sliderEchoLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEchoLevel.Location = new System.Drawing.Point(156, 15);
            this.sliderEchoLevel.Name = "sliderEchoLevel";
            this.sliderEchoLevel.phase = false;
            this.sliderEchoLevel.Size = new System.Drawing.Size(225, 18);
            this.sliderEchoLevel.step = ((short)(1));
            this.sliderEchoLevel.TabIndex = 1;
            this.sliderEchoLevel.ThumbEndX = 136;
            this.sliderEchoLevel.value = ((short)(0));
            // 
            // labelEchoRCHDelayTime
            // 
            this.labelEchoRCHDelayTime.AutoSize = true;
            this.labelEchoRCHDelayTime.ForeColor = System.Drawing.Color.White;
            this.labelEchoRCHDelayTime.Location = new System.Drawing.Point(8, 232);
            this.labelEchoRCHDelayTime.Name = "labelEchoRCHDelayTime";
            this.labelEchoRCHDelayTime.Size = new System.Drawing.Size(124, 15);
            this.labelEchoRCHDelayTime.TabIndex = 0;
            this.labelEchoRCHDelayTime.Text = "Echo R CH Delay Time";
            // 
            // panelEQs
            // 
            this.panelEQs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(448, 261);
            this.panelEQs.TabIndex = 12;
            this.panelEQs.Text = "5段回声EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.alignment = System.Drawing.ContentAlignment.TopLeft;
            this.labelEQBand.BackColor = System.Drawing.Color.Transparent;
            this.labelEQBand.ForeColor = System.Drawing.Color.White;
            this.labelEQBand.Location = new System.Drawing.Point(5, 5);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(90, 15);
            this.labelEQBand.TabIndex = 6;
            this.labelEQBand.Text = "9 band EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmEQParamLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.ForeColor = System.Drawing.Color.White;
            this.lmEQParamLabel.Location = new System.Drawing.Point(11, 21);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(64, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // FormEffect
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(1260, 272);
            this.Controls.Add(this.panelReverb);
            this.Controls.Add(this.panelEcho);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormEffect";
            this.Text = "FormEffect";
            this.Load += new System.EventHandler(this.FormEffect_Load);
            this.panelReverb.ResumeLayout(false);
            this.panelReverb.PerformLayout();
            this.panelEcho.ResumeLayout(false);
            this.panelEcho.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        renbeRen.solvaTor.Controls.lmPanelWithLabel panelReverb;
        renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;
        renbeRen.solvaTor.Controls.lmPanelWithLabel panelEcho;
        renbeRen.solvaTor.lmSliderPNP sliderEchoLevel;
        renbeRen.solvaTor.lmSliderPNP sliderEchoDirectLevel;
        renbeRen.solvaTor.lmSliderTime sliderEchoPreDelay;
        renbeRen.solvaTor.lmSliderTime sliderEchoDelayTime;
        renbeRen.solvaTor.lmSliderP sliderEchoRchDelayTime;
        renbeRen.solvaTor.lmSliderP sliderEchoRchPreDelay;
        renbeRen.solvaTor.lmSliderP sliderEchoRepeat;
        renbeRen.solvaTor.MSliderParam sliderReverbMicLpfFreq;
        renbeRen.solvaTor.MSliderParam sliderReverbMicHpfFreq;
        renbeRen.solvaTor.DelayTime sliderReverbDelayTime;
        renbeRen.solvaTor.MSliderParam sliderReverbMusicLpfFreq;
        renbeRen.solvaTor.MSliderParam sliderReverbMusicHpfFreq;
        renbeRen.solvaTor.MSliderParam sliderEchoLpfFreq;
        renbeRen.solvaTor.MSliderParam sliderEchoHpfFreq;
        private System.Windows.Forms.Label labelEchoRCHDelayTime;
        private System.Windows.Forms.Label labelEchoRCHPreDelay;
        private System.Windows.Forms.Label labelEchoRepeat;
        private System.Windows.Forms.Label labelEchoDelayTime;
        private System.Windows.Forms.Label labelEchoPreDelay;
        private System.Windows.Forms.Label labelEchoLPF;
        private System.Windows.Forms.Label labelEchoHPF;
        private System.Windows.Forms.Label labelMICEchoDirectLevel;
        private System.Windows.Forms.Label labelMICEchoLevel;
        renbeRen.solvaTor.lmSliderPNP sliderMusicToReverbLevel;
        private System.Windows.Forms.Label labelMusic2Reverb;
        private System.Windows.Forms.Label labelReverbBassDamp;
        renbeRen.solvaTor.lmSliderTime sliderReverbPreDelay;
        renbeRen.solvaTor.lmSliderPNP sliderReverbDirectLevel;
        renbeRen.solvaTor.lmSliderPNP sliderReverbLevel;
        private System.Windows.Forms.Label labelReverbTrebleDamp;
        private System.Windows.Forms.Label labelReverbTime;
        private System.Windows.Forms.Label labelReverbPreDelay;
        private System.Windows.Forms.Label labelReverbMusicLPF;
        private System.Windows.Forms.Label labelReverbMusicHPF;
        private System.Windows.Forms.Label labelReverbMICLPF;
        private System.Windows.Forms.Label labelReverbMICHPF;
        private System.Windows.Forms.Label labelMICReverbDirectLevel;
        private System.Windows.Forms.Label labelMICReverbLevel;
        renbeRen.solvaTor.lmEQParamLabel lmEQParamLabel;
        renbeRen.solvaTor.lmSliderDamp lmSliderDamp2;
        renbeRen.solvaTor.lmSliderDamp lmSliderDamp1;
        renbeRen.solvaTor.Controls.MLabel labelEQBand;
    }
}
