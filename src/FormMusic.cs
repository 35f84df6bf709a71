/*
 * Edits one music channel's settings: its EQ bands, a high-pass filter slider, and the input port
 * and gain. It reads and writes two module objects taken from the lmModules singleton. The
 * high-pass slider and filter point 0 of the EQ panel are kept in step in both directions: a
 * slider change writes hpfFreq and the filter point, and the panel's FilterChanged writes the
 * slider and hpfFreq. InitUIFromData copies module state into the controls. While UpdateMusic sets
 * the port and gain controls, their handlers are detached, so that loading values does not write
 * them back. Work mode and pass state decide whether the EQ controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

namespace renbeRen
{
    /// <summary>
    /// The class is not partial, so EQs, EQNum, EQParams, EQPanel, activeEQIndex and
    /// activeFilterIndex, none declared here, come from lmFormBase; this class fills and drives
    /// them.
    /// </summary>
    public class FormMusic : lmFormBase
    {
        #region 构造函数
        /// <summary>
        /// InitializeComponent has to run first, because every later step touches the controls it
        /// creates. The module fields read on the last line are already set, since field
        /// initializers run before the constructor body.
        /// </summary>
        public FormMusic(lmEQPanel panel)
        {
            InitializeComponent();

            this.Init(panel);

            InitEQOption();
            RegisterHandler();

            // These slider handlers are attached outside RegisterHandler, so they stay attached
            // while UpdateMusic detaches the port and gain handlers.
            sliderHpfFreq.ValueChanged += sliderHpfFreq_ValueChanged;
            sliderHpfFreq.ParamGotFocused += sliderHpfFreq_ParamGotFocused;

            _currModuleIndex = musicModule.ModuleIndex;
        }

        /// <summary>
        /// Focusing the slider selects filter 0, the filter point the slider drives; the null check
        /// covers a form with no panel bound.
        /// </summary>
        private void sliderHpfFreq_ParamGotFocused(object sender, EventArgs e)
        {
            if (EQPanel != null)
                EQPanel.ActiveFilter(0);
        }
        #endregion


        #region 成员变量
        public lmMusicModule musicModule = lmModules.GetInstance().music;
        public lmSystemModule systemModule = lmModules.GetInstance().system;
        #endregion

        #region 事件响应
        /// <summary>
        /// Form Load
        /// </summary>
        private void FormMusic_Load(object sender, EventArgs e)
        {
            LoadLanguage();

            // The slider is set up on Load rather than in the constructor, after the language is
            // loaded, with MaxMusicHpfFreqIndex as the first Init argument and the current hpfFreq as
            // the start value.
            sliderHpfFreq.Init(ParamLabelHelper.MaxMusicHpfFreqIndex, musicModule.hpfFreq,
                ParamLabelHelper.GetMusicOrMicHpfFreqLabel,
                ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText);
        }

        /// <summary>
        /// InitUIFromData
        /// </summary>
        public override void InitUIFromData()
        {
            //此处需要更新UI
            InitEQs();
            // Calls the base version directly, skipping this class's override, so a refresh reuses
            // the existing lmEQParam controls instead of adding a new set.
            base.InitEQParams();
            ActiveEQParam(musicModule.currEQIndex);
            if (isActive)
            {
                UpdateEQPanel();
                // The work mode's lock, as SetWorkMode sets it: the bottom bar is set without
                // raising, so a mode read from the device locks here.
                panelEQs.Enabled = !musicModule.isAuto && !musicModule.isPass;
                EQPanel.isAuto = musicModule.isAuto;
            }
            // Runs whether or not the form is active, so the port, gain and slider always reflect
            // the modules.
            UpdateMusic();

            CheckPermissions();
        }

        /// <summary>
        /// 检查权限
        /// </summary>
        public void CheckPermissions()
        {
            // Only the lmUser.User role gets the gain combo locked; every other role can change
            // it.
            panelMusicInputGain.Enabled = systemModule.user != lmUser.User;
        }

        /// <summary>
        /// 输入端口
        /// </summary>
        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = sender as System.Windows.Forms.RadioButton;
            // Moving the choice raises CheckedChanged on both the old and the new button; only the
            // newly checked one writes the port. A sender that matches no branch writes nothing.
            if (!rdo.Checked) return;

            if (rdo == this.rdoPort1)
            {
                systemModule.musicInputPort = lmMusicInputPort.Port1;
            }
            else if (rdo == this.rdoPort2)
            {
                systemModule.musicInputPort = lmMusicInputPort.Port2;
            }
            else if (rdo == this.rdoOptical)
            {
                systemModule.musicInputPort = lmMusicInputPort.Optical;
            }
            else if (rdo == this.rdoBluetooth)
            {
                systemModule.musicInputPort = lmMusicInputPort.Bluetooth;
            }
        }

        /// <summary>
        /// cmbMusicGain_SelectedIndexChanged
        /// </summary>
        private void cmbMusicGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's item order maps to the enum by position: index 0 ("0 dB"), 1 ("3 dB")
            // and 2 ("6 dB") are cast directly; UpdateMusic does the reverse cast.
            systemModule.musicInputGain = (lmMusicInputGain)this.cmbMusicGain.SelectedIndex;
        }

        #region LM自定义Slider滑动控件
        /// <summary>
        /// 控件获取焦点之后激活当前滤波器
        /// </summary>
        private void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
                EQPanel.ActiveFilter(0);
        }
        /// <summary>
        /// The slider value goes to both hpfFreq and filter point 0's freqIndex, so the module and
        /// the panel curve agree. Both panel calls then redraw the curve.
        /// </summary>
        private void sliderHpfFreq_ValueChanged(object sender, EventArgs e)
        {
            //此处使用情况是形成的联动反应
            activeFilterIndex = 0;
            musicModule.hpfFreq = sliderHpfFreq.v;
            musicModule.FilterPoints[0].EQ.freqIndex = musicModule.hpfFreq;
            // 刷新显示
            EQPanel.UpdateFilterPoint();
            EQPanel.UpdateDisplay();
        }
        #endregion

        #endregion

        #region 实现函数
        /// <summary>
        /// RegisterHandler
        /// </summary>
        private void RegisterHandler()
        {
            // Each call adds one more subscription per control. The counts stay at one because the
            // constructor calls this once and UpdateMusic always removes before adding again.
            rdoPort1.CheckedChanged += rdo_CheckedChanged;
            rdoPort2.CheckedChanged += rdo_CheckedChanged;
            rdoOptical.CheckedChanged += rdo_CheckedChanged;
            rdoBluetooth.CheckedChanged += rdo_CheckedChanged;
            cmbMusicGain.SelectedIndexChanged += cmbMusicGain_SelectedIndexChanged;
        }

        /// <summary>
        /// RemoveHandler
        /// </summary>
        private void RemoveHandler()
        {
            rdoPort1.CheckedChanged -= rdo_CheckedChanged;
            rdoPort2.CheckedChanged -= rdo_CheckedChanged;
            rdoOptical.CheckedChanged -= rdo_CheckedChanged;
            rdoBluetooth.CheckedChanged -= rdo_CheckedChanged;
            cmbMusicGain.SelectedIndexChanged -= cmbMusicGain_SelectedIndexChanged;
        }

        /// <summary>
        /// 更新音乐输出信息
        /// </summary>
        private void UpdateMusic()
        {
            // Detaching first means that setting Checked and SelectedIndex below does not run the
            // handlers, which would write the values back into systemModule. A port matching no
            // branch leaves the radio buttons as they are.
            RemoveHandler();
            if (systemModule.musicInputPort == lmMusicInputPort.Port1)
            {
                rdoPort1.Checked = true;
            }
            else if (systemModule.musicInputPort == lmMusicInputPort.Port2)
            {
                rdoPort2.Checked = true;
            }
            else if (systemModule.musicInputPort == lmMusicInputPort.Optical)
            {
                rdoOptical.Checked = true;
            }
            else if (systemModule.musicInputPort == lmMusicInputPort.Bluetooth)
            {
                rdoBluetooth.Checked = true;
            }

            cmbMusicGain.SelectedIndex = (int)systemModule.musicInputGain;
            RegisterHandler();
            // The slider is set after the handlers are restored because it is not in that set; it
            // is loaded from hpfFreq like the other controls.
            sliderHpfFreq.v = musicModule.hpfFreq;
        }

        /// <summary>
        /// 当工作模式发生变化的时候进行刷新EQPanel
        /// </summary>
        public void UpdateEQPanel()
        {
            // The panel is rebound to the module before activeEQIndex is selected, so the index
            // refers to the current module's EQs.
            EQPanel.BindingMusicModule(this.musicModule);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        /// <summary>
        /// 获取当前EQs
        /// </summary>
        protected override void InitEQs()
        {
            // Copies the count and the EQ list from the module, which is why InitUIFromData and
            // UpdateUI call this before the base InitEQParams.
            EQNum = musicModule.EQCount;
            EQs = musicModule.EQs;
        }

        /// <summary>
        /// 初始化EQ参数界面
        /// </summary>
        protected override void InitEQParams()
        {
            // Builds a single row of EQNum controls to the right of lmEQParamLabel, each one its
            // width plus 6 pixels further along. With the label at X 14 and width 65, the first
            // control sits at X 79; for a control 70 wide, the second sits at 79 + 76 = 155.
            EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();

                EQParams[i].Location = new Point(
                    this.lmEQParamLabel.Location.X + this.lmEQParamLabel.Width + i * (EQParams[i].Width + 6),
                    this.lmEQParamLabel.Location.Y);
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }
            // Adding the controls to panelEQs means that disabling panelEQs in auto or pass mode
            // disables them too. The base call comes after, once the controls exist.
            panelEQs.Controls.AddRange(EQParams);
            base.InitEQParams();
        }

        /// <summary>
        /// 切换工作模式（直通模式下无法调整EQ）
        /// </summary>
        public override void SetWorkMode(lmWorkMode wm)
        {
            musicModule.workMode = wm;
            // Auto mode and pass mode each lock the EQ controls; the panel is told about auto
            // separately through isAuto.
            panelEQs.Enabled = !musicModule.isAuto && !musicModule.isPass;
            EQPanel.isAuto = musicModule.isAuto;
        }

        /// <summary>
        /// 切换工作选择
        /// </summary>
        public override void SetWorkSelect(lmWorkSelect ws)
        {
            // The selection is stored first, so that UpdateUI reloads EQs, slider and panel from
            // the newly selected data. Only then is the registered handler notified.
            musicModule.workSelect = ws;
            UpdateUI();
            if (UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// UpdateUI
        /// </summary>
        private void UpdateUI()
        {
            InitEQs();
            base.InitEQParams();
            sliderHpfFreq.v = musicModule.hpfFreq;
            UpdateEQPanel();
            ActiveEQParam(musicModule.currEQIndex);
            // UpdateEQPanel selects activeEQIndex; this call then leaves the panel on the module's
            // currEQIndex, matching the parameter column chosen just above.
            EQPanel.ActiveEQ(musicModule.currEQIndex);
        }

        /// <summary>
        /// 重置EQ参数
        /// </summary>
        public override void EQReset()
        {
            // The module is reset first, so that the parameter controls and the full panel redraw
            // show the reset values.
            musicModule.Reset();
            base.InitEQParams();

            EQPanel.UpdateAllEQ();
        }

        /// <summary>
        /// 切换直通状态
        /// </summary>
        public override void EQPass(bool isPass)
        {
            musicModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            // Auto keeps the lock that SetWorkMode applies.
            panelEQs.Enabled = !musicModule.isAuto && !isPass;
        }

        /// <summary>
        /// 更新工作状态
        /// </summary>
        public void UpdateWorkStatus()
        {
            InitUIFromData();
        }

        /// <summary>
        /// 注册回调事件
        /// </summary>
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            // Assignment replaces any earlier handler rather than adding to it, so only one
            // listener is notified at a time.
            UpdateEQPassStateHandler = handler;
        }

        #endregion

        #region ILanguage
        public void LoadLanguage()
        {
            string errorInfo = "";
            // On failure the loader's error text is shown above a localized message, with strings
            // taken from the lmResource dictionary; the form keeps running.
            if (!lmMultiLanguage.LoadLanguage(this, out errorInfo))
            {
                MessageBox.Show(errorInfo + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 接受EQPanel中滤波器变化的消息，在这里改变EQ的参数
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            // The event arguments must be FilterChangedEventArgs. The moved point's freqIndex is
            // written to both the slider and hpfFreq, and filter 0 becomes the active filter.
            FilterChangedEventArgs ee = e as FilterChangedEventArgs;
            activeFilterIndex = 0;
            sliderHpfFreq.v = ee._fPoint.EQ.freqIndex;
            musicModule.hpfFreq = ee._fPoint.EQ.freqIndex;
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMusic));
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderHpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.labelHPF = new System.Windows.Forms.Label();
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelEQBand = new renbeRen.solvaTor.Controls.MLabel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelMusicInput = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelMusicInput = new System.Windows.Forms.Label();
            this.labelMusicInputPort = new System.Windows.Forms.Label();
            this.panelMusicInputGain = new System.Windows.Forms.Panel();
            this.cmbMusicGain = new renbeRen.solvaTor.Controls.lmComboBox();
            this.labelMusicInputGain = new System.Windows.Forms.Label();
            this.panelMusicInputPort = new System.Windows.Forms.Panel();
            this.rdoBluetooth = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoOptical = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoPort2 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoPort1 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.lmPanelWithLabel1.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.panelMusicInput.SuspendLayout();
            this.panelMusicInputGain.SuspendLayout();
            this.panelMusicInputPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.borderVisibleRight = true;
            this.lmPanelWithLabel1.Controls.Add(this.sliderHpfFreq);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPF);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(761, 162);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(500, 100);
            this.lmPanelWithLabel1.TabIndex = 6;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // sliderHpfFreq
            // 
            this.sliderHpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderHpfFreq.background = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.background")));
            this.sliderHpfFreq.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.backgroundDisabled")));
            this.sliderHpfFreq.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.backgroundNormal")));
            this.sliderHpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderHpfFreq.Location = new System.Drawing.Point(121, 42);
            this.sliderHpfFreq.Name = "sliderHpfFreq";
            this.sliderHpfFreq.Size = new System.Drawing.Size(268, 20);
            this.sliderHpfFreq.TabIndex = 4;
            this.sliderHpfFreq.ThumbEndX = 186;
            this.sliderHpfFreq.v = 0;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelHPF.ForeColor = System.Drawing.Color.White;
            this.labelHPF.Location = new System.Drawing.Point(70, 43);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(33, 15);
            this.labelHPF.TabIndex = 3;
            this.labelHPF.Text = "高通";
            // 
            // panelEQs
            // 
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(9, 0);
            this.panelEQs.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(752, 263);
            this.panelEQs.TabIndex = 5;
            this.panelEQs.Text = "9段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.alignment = System.Drawing.ContentAlignment.TopLeft;
            this.labelEQBand.BackColor = System.Drawing.Color.Transparent;
            this.labelEQBand.ForeColor = System.Drawing.Color.White;
            this.labelEQBand.Location = new System.Drawing.Point(12, 13);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(64, 15);
            this.labelEQBand.TabIndex = 5;
            this.labelEQBand.Text = "9 band EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmEQParamLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.ForeColor = System.Drawing.Color.White;
            this.lmEQParamLabel.Location = new System.Drawing.Point(14, 13);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(65, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMusicInput
            // 
            this.panelMusicInput.borderVisibleBottom = true;
            this.panelMusicInput.borderVisibleRight = true;
            this.panelMusicInput.Controls.Add(this.labelMusicInput);
            this.panelMusicInput.Controls.Add(this.labelMusicInputPort);
            this.panelMusicInput.Controls.Add(this.panelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.labelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.panelMusicInputPort);
            this.panelMusicInput.isShowLabel = false;
            this.panelMusicInput.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelMusicInput.Location = new System.Drawing.Point(761, 0);
            this.panelMusicInput.Margin = new System.Windows.Forms.Padding(0);
            this.panelMusicInput.Name = "panelMusicInput";
            this.panelMusicInput.Size = new System.Drawing.Size(500, 162);
            this.panelMusicInput.TabIndex = 4;
            this.panelMusicInput.Text = "音乐输入";
            // 
            // labelMusicInput
            // 
            this.labelMusicInput.AutoSize = true;
            this.labelMusicInput.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInput.ForeColor = System.Drawing.Color.White;
            this.labelMusicInput.Location = new System.Drawing.Point(198, 18);
            this.labelMusicInput.Name = "labelMusicInput";
            this.labelMusicInput.Size = new System.Drawing.Size(70, 15);
            this.labelMusicInput.TabIndex = 7;
            this.labelMusicInput.Text = "Music Input";
            // 
            // labelMusicInputPort
            // 
            this.labelMusicInputPort.AutoSize = true;
            this.labelMusicInputPort.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInputPort.ForeColor = System.Drawing.Color.White;
            this.labelMusicInputPort.Location = new System.Drawing.Point(105, 48);
            this.labelMusicInputPort.Name = "labelMusicInputPort";
            this.labelMusicInputPort.Size = new System.Drawing.Size(70, 15);
            this.labelMusicInputPort.TabIndex = 6;
            this.labelMusicInputPort.Text = "Music Input";
            // 
            // panelMusicInputGain
            // 
            this.panelMusicInputGain.Controls.Add(this.cmbMusicGain);
            this.panelMusicInputGain.Location = new System.Drawing.Point(206, 112);
            this.panelMusicInputGain.Name = "panelMusicInputGain";
            this.panelMusicInputGain.Size = new System.Drawing.Size(147, 33);
            this.panelMusicInputGain.TabIndex = 4;
            // 
            // cmbMusicGain
            // 
            this.cmbMusicGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMusicGain.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbMusicGain.FormattingEnabled = true;
            this.cmbMusicGain.Items.AddRange(new object[] {
            "0 dB",
            "3 dB",
            "6 dB"});
            this.cmbMusicGain.Location = new System.Drawing.Point(16, 5);
            this.cmbMusicGain.Name = "cmbMusicGain";
            this.cmbMusicGain.Size = new System.Drawing.Size(115, 23);
            this.cmbMusicGain.TabIndex = 0;
            // 
            // labelMusicInputGain
            // 
            this.labelMusicInputGain.AutoSize = true;
            this.labelMusicInputGain.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelMusicInputGain.ForeColor = System.Drawing.Color.White;
            this.labelMusicInputGain.Location = new System.Drawing.Point(105, 122);
            this.labelMusicInputGain.Name = "labelMusicInputGain";
            this.labelMusicInputGain.Size = new System.Drawing.Size(66, 15);
            this.labelMusicInputGain.TabIndex = 0;
            this.labelMusicInputGain.Text = "Music Gain";
            // 
            // panelMusicInputPort
            // 
            this.panelMusicInputPort.Controls.Add(this.rdoBluetooth);
            this.panelMusicInputPort.Controls.Add(this.rdoOptical);
            this.panelMusicInputPort.Controls.Add(this.rdoPort2);
            this.panelMusicInputPort.Controls.Add(this.rdoPort1);
            this.panelMusicInputPort.Location = new System.Drawing.Point(206, 40);
            this.panelMusicInputPort.Name = "panelMusicInputPort";
            this.panelMusicInputPort.Size = new System.Drawing.Size(183, 66);
            this.panelMusicInputPort.TabIndex = 2;
            // 
            // rdoBluetooth
            // 
            this.rdoBluetooth.AutoSize = true;
            this.rdoBluetooth.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoBluetooth.ForeColor = System.Drawing.Color.White;
            this.rdoBluetooth.Location = new System.Drawing.Point(91, 32);
            this.rdoBluetooth.MaxRadius = 8;
            this.rdoBluetooth.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoBluetooth.MinRadius = 4;
            this.rdoBluetooth.Name = "rdoBluetooth";
            this.rdoBluetooth.Size = new System.Drawing.Size(77, 22);
            this.rdoBluetooth.TabIndex = 7;
            this.rdoBluetooth.TabStop = true;
            this.rdoBluetooth.Text = "Bluetooth";
            this.rdoBluetooth.UseVisualStyleBackColor = true;
            this.rdoBluetooth.Visible = false;
            // 
            // rdoOptical
            // 
            this.rdoOptical.AutoSize = true;
            this.rdoOptical.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoOptical.ForeColor = System.Drawing.Color.White;
            this.rdoOptical.Location = new System.Drawing.Point(16, 32);
            this.rdoOptical.MaxRadius = 8;
            this.rdoOptical.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoOptical.MinRadius = 4;
            this.rdoOptical.Name = "rdoOptical";
            this.rdoOptical.Size = new System.Drawing.Size(63, 22);
            this.rdoOptical.TabIndex = 8;
            this.rdoOptical.TabStop = true;
            this.rdoOptical.Text = "Optical";
            this.rdoOptical.UseVisualStyleBackColor = true;
            // 
            // rdoPort2
            // 
            this.rdoPort2.AutoSize = true;
            this.rdoPort2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPort2.ForeColor = System.Drawing.Color.White;
            this.rdoPort2.Location = new System.Drawing.Point(91, 4);
            this.rdoPort2.MaxRadius = 8;
            this.rdoPort2.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort2.MinRadius = 4;
            this.rdoPort2.Name = "rdoPort2";
            this.rdoPort2.Size = new System.Drawing.Size(53, 22);
            this.rdoPort2.TabIndex = 6;
            this.rdoPort2.TabStop = true;
            this.rdoPort2.Text = "Port2";
            this.rdoPort2.UseVisualStyleBackColor = true;
            // 
            // rdoPort1
            // 
            this.rdoPort1.AutoSize = true;
            this.rdoPort1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPort1.ForeColor = System.Drawing.Color.White;
            this.rdoPort1.Location = new System.Drawing.Point(16, 4);
            this.rdoPort1.MaxRadius = 8;
            this.rdoPort1.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort1.MinRadius = 4;
            this.rdoPort1.Name = "rdoPort1";
            this.rdoPort1.Size = new System.Drawing.Size(53, 22);
            this.rdoPort1.TabIndex = 6;
            this.rdoPort1.TabStop = true;
            this.rdoPort1.Text = "Port1";
            this.rdoPort1.UseVisualStyleBackColor = true;
            // 
            // FormMusic
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(1260, 272);
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMusicInput);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMusic";
            this.Text = "FormMusic";
            this.Load += new System.EventHandler(this.FormMusic_Load);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.panelMusicInput.ResumeLayout(false);
            this.panelMusicInput.PerformLayout();
            this.panelMusicInputGain.ResumeLayout(false);
            this.panelMusicInputPort.ResumeLayout(false);
            this.panelMusicInputPort.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        // 成员控件定义
        private System.ComponentModel.IContainer components;
        private lmPanelWithLabel panelMusicInput;
        private lmPanelWithLabel panelEQs;
        private lmEQParamLabel lmEQParamLabel;
        private lmRdoButton rdoPort1;
        private lmRdoButton rdoPort2;
        private System.Windows.Forms.Label labelMusicInputPort;
        private System.Windows.Forms.Label labelMusicInputGain;
        private System.Windows.Forms.Panel panelMusicInputGain;
        private System.Windows.Forms.Panel panelMusicInputPort;
        private lmComboBox cmbMusicGain;
        private System.Windows.Forms.Label labelMusicInput;
        private lmPanelWithLabel lmPanelWithLabel1;
        private MSliderParam sliderHpfFreq;
        private System.Windows.Forms.Label labelHPF;
        /// <summary>
        /// Holds the single listener set by RegisterUpdateEQPassStateHandler; SetWorkSelect checks
        /// it for null before invoking it.
        /// </summary>
        private EventHandler UpdateEQPassStateHandler;
        private MLabel labelEQBand;
        /// <summary>
        /// Starts hidden in InitializeComponent, though UpdateMusic still checks it when the stored
        /// port is Bluetooth.
        /// </summary>
        private lmRdoButton rdoBluetooth;
        private lmRdoButton rdoOptical;
    }
}
