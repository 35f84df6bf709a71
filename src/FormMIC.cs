/*
 * Windows Forms editor for the microphone module held in the shared micModule: a row of EQ band
 * columns, a high-pass filter slider, the "MIC Frequency Shift" parameter, and threshold, attack,
 * release and ratio sliders. User edits on the six parameter controls go through MICValueChanged,
 * which writes the matching micModule field. UpdateMIC copies micModule values back into the
 * controls with those handlers detached, so the writes are not echoed back. SwitchGroup and
 * InitUIFromData rebuild the EQ state from the module and bind the external EQ panel to it. EQ
 * changes are sent out through commSvc with the module index.
 */
using System;
using System.ComponentModel;
using renbeRen.solvaTor;
using renbeRen;
using renbeRen.solvaTor.Controls;
using lmCore;
using lmUtility;
using lmEQ;
using System.Windows.Forms;

namespace renbeRen
{
    public class FormMIC : solvaTor.lmFormBase
    {
        /// <summary>
        /// Holds one subscriber at a time. SwitchGroup raises it as its last step, after the bypass
        /// state has been reloaded from the module.
        /// </summary>
        private System.EventHandler UpdateEQPassStateHandler; // 更新EQ旁路状态处理程序

        /// <summary>
        /// The HPF focus hook can only be attached after InitializeComponent has created
        /// sliderHpfFreq. The change handlers are registered last, so nothing written during setup
        /// reaches micModule.
        /// </summary>
        public FormMIC(solvaTor.lmEQPanel panel)
        {
            InitializeComponent();
            Init(panel);

            sliderHpfFreq.ParamGotFocused += new System.EventHandler(sliderHpfFreq_ParamGotFocused);

            _currModuleIndex = micModule.ModuleIndex;
            RegisterMICChangedHandler();
        }

        /// <summary>
        /// Selects filter 0 on the EQ panel when the HPF slider takes focus. The HPF edits in
        /// MICValueChanged and FilterChanged also treat filter 0 as the HPF point. Does nothing
        /// when no EQ panel is set.
        /// </summary>
        private void sliderHpfFreq_ParamGotFocused(object sender, System.EventArgs e)
        {
            if (EQPanel != null)
            {
                EQPanel.ActiveFilter(0);
            }
        }

        /// <summary>
        /// Language strings are loaded first, then each parameter control is initialised from the
        /// current micModule values.
        /// </summary>
        private void FormMIC_Load(object sender, EventArgs e)
        {
            LoadLanguage();

            // Each control gets its maximum index, the current module value, and a pair of
            // functions that convert between index and label text.
            paramFbe.Init(ParamLabelHelper.MaxMicFbeIndex, micModule.fbe, ParamLabelHelper.GetMicFbeLabel, ParamLabelHelper.CalcMicFbeIndexFromText);
            sliderHpfFreq.Init(ParamLabelHelper.MaxMicHpfFreqIndex, micModule.hpf, ParamLabelHelper.GetMusicOrMicHpfFreqLabel, ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText);
        }

        /// <summary>
        /// Uses assignment rather than +=, so a second call replaces the earlier handler instead of
        /// adding to it.
        /// </summary>
        public void RegisterUpdateEQPassStateHandler(System.EventHandler handler)
        {
            this.UpdateEQPassStateHandler = handler;
        }

        /// <summary>
        /// The order matters. The module's EQ count and array are read first, then the band columns
        /// are rebuilt from them, the current band is selected, the enable state is applied, the EQ
        /// panel is rebound, and the MIC controls are refreshed. Subscribers are notified only
        /// after all of that.
        /// </summary>
        public void SwitchGroup()
        {
            InitEQs();
            InitEQParams();
            ActiveEQParam(currEQIndex);
            UpdateEQControlPanel();
            EQPanel.BindingMICModule(this.micModule);
            EQPanel.ActiveEQ(activeEQIndex);
            UpdateMIC();
            if (UpdateEQPassStateHandler != null)
            {
                UpdateEQPassStateHandler(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// 当前EQ索引(单组EQ情况)
        /// </summary>
        public int currEQIndex
        {
            get { return micModule._currEQIndex; }
        }

        /// <summary>
        /// 是否EQ旁路
        /// </summary>
        private bool MicEQIsPass
        {
            get
            {
                return micModule.isPass;
            }
            set 
            {
                micModule.isPass = value;
            }
        }

        //参数变化事件处理程序
        private void RegisterMICChangedHandler()
        {
            // All six controls share one handler, which tells them apart by sender.
            paramFbe.ValueChanged += new EventHandler<EventArgs>(MICValueChanged);
            sliderHpfFreq.ValueChanged += new EventHandler<EventArgs>(MICValueChanged);

            sliderThreshold.RegisterEventHandler(new EventHandler(MICValueChanged));
            sliderAttack.RegisterEventHandler(new EventHandler(MICValueChanged));
            sliderRelease.RegisterEventHandler(new EventHandler(MICValueChanged));
            sliderRatio.RegisterEventHandler(new EventHandler(MICValueChanged));
        }

        private void RemoveMICChangedHandler()
        {
            // Removing a newly created delegate works because delegates compare equal when their
            // target and method match.
            paramFbe.ValueChanged -= new EventHandler<EventArgs>(MICValueChanged);
            sliderHpfFreq.ValueChanged -= new EventHandler<EventArgs>(MICValueChanged);

            sliderThreshold.RemoveEventHandler(new EventHandler(MICValueChanged));
            sliderAttack.RemoveEventHandler(new EventHandler(MICValueChanged));
            sliderRelease.RemoveEventHandler(new EventHandler(MICValueChanged));
            sliderRatio.RemoveEventHandler(new EventHandler(MICValueChanged));
        }

        /// <summary>
        /// Setting Handled stops the default combo-box wheel handling, so each notch moves the
        /// selection by exactly one item. Positive delta moves to the next item, and the selection
        /// stops at either end. With 5 items at index 4, it stays at 4. For an empty list,
        /// SelectedIndex is -1, so neither branch changes anything.
        /// </summary>
        private void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            HandledMouseEventArgs me = e as HandledMouseEventArgs;
            if (me != null) me.Handled = true;

            ComboBox cb = sender as ComboBox;
            if (e.Delta > 0)  //递增滚动：复选框项向下滚动
            {
                if (cb.SelectedIndex < cb.Items.Count - 1)  //等于cb.Items.Count-1时不滚动
                {
                    cb.SelectedIndex += 1;
                }
            }
            else if (cb.SelectedIndex > 0)  //小于0，等于0时不滚动
            {
                cb.SelectedIndex -= 1;
            }
        }

        /// <summary>
        /// Writes only the field that belongs to the sending control. An unknown sender is ignored.
        /// </summary>
        private void MICValueChanged(object sender, EventArgs e)
        {
            // fbe
            if (sender == paramFbe)
            {
                micModule.fbe = paramFbe.v;
            }
            else if (sender == sliderHpfFreq)
            {
                // 滤波点HPF
                sliderHpfFreq.Focused = true;
                // The HPF value is written to the module before the EQ panel refreshes its filter
                // point and display.
                activeFilterIndex = 0;
                micModule.hpf = sliderHpfFreq.v;
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
            else if (sender == sliderThreshold)
            {
                micModule.al = sliderThreshold.currIndex;
            }
            else if (sender == sliderAttack)
            {
                micModule.at = sliderAttack.currIndex;
            }
            else if (sender == sliderRelease)
            {
                micModule.rt = sliderRelease.currIndex;
            }
            else if (sender == sliderRatio)
            {
                micModule.ratio = sliderRatio.currIndex;
            }
        }

        /// <summary>
        /// The EQ count and array come from the module, so InitEQParams always sizes itself from
        /// the active group.
        /// </summary>
        protected override void InitEQs()
        {
            EQNum = micModule.EQCount;
            EQs = micModule.EQs;
        }

        protected override void InitEQParams()
        {
            //------- 参数
            EQParams = new lmEQParam[EQNum];
            // Columns are laid out left to right with a 6-pixel gap. For a width of 40, the x
            // positions are 0, 46, 92, and so on.
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                EQParams[i].Location = new System.Drawing.Point((EQParams[i].Width + 6) * i, 0);
                EQParams[i].Name = "EQ" + (i + 1).ToString();
                EQParams[i].TabIndex = 1;
            }

            // Old band columns are cleared before adding the new array so that switching groups
            // does not stack a second set of controls in the panel, and then disposed.
            Control[] oldBands = new Control[panelEQ.Controls.Count];
            // The copy is taken before Clear, because Clear empties the collection the old columns
            // would otherwise be read from.
            panelEQ.Controls.CopyTo(oldBands, 0);
            if (panelEQ.Controls.Count > 0)
                panelEQ.Controls.Clear();
            foreach (Control band in oldBands)
                band.Dispose();
            panelEQ.Controls.AddRange(EQParams);
            // Reads EQParams[0], so at least one band is required. One scroll step moves exactly
            // one column width plus its gap.
            panelEQ.HorizontalScroll.LargeChange = EQParams[0].Width + 6;
            panelEQ.HorizontalScroll.SmallChange = EQParams[0].Width + 6;
            base.InitEQParams();
        }

        /// <summary>
        /// Unlike SwitchGroup, this keeps the existing band columns and calls only the base
        /// parameter setup. It binds the EQ panel only while the form is active, and it does not
        /// raise the bypass handler.
        /// </summary>
        public override void InitUIFromData()
        {
            InitEQs();
            base.InitEQParams();

            ActiveEQParam(micModule._currEQIndex);
            UpdateEQControlPanel();
            if (isActive)
            {
                EQPanel.BindingMICModule(this.micModule);
                EQPanel.ActiveEQ(activeEQIndex);
            }
            UpdateMIC();
        }

        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            // Sends a single band to the module slot given by micModule.ModuleIndex.
            commSvc.UpdateModuleEQ(micModule.ModuleIndex, eq);
        }

        public override void EQReset()
        {
            // The module's values are reset first, so the column refresh and the panel redraw that
            // follow both read the reset data.
            micModule.Reset();
            base.InitEQParams();
            EQPanel.UpdateAllEQPoints();
            EQPanel.ActiveEQ(activeEQIndex);
        }

        public override void EQPass(bool isPass)
        {
            // Keeps the module, the EQ panel and the band columns in step. Bypass disables editing
            // of the columns.
            micModule.isPass = isPass;
            EQPanel.isEQPass = isPass;
            panelEQ.Enabled = !isPass;
        }

        public void UpdateEQControlPanel()
        {
            // Reapplies the enabled state from the stored bypass flag, for use after the columns
            // are rebuilt or the group changes.
            panelEQ.Enabled = !micModule.isPass;
        }

        public void UpdateEQPanel()
        {
            EQPanel.BindingMICModule(micModule);
        }

        /// <summary>
        /// 更新MIC参数
        /// </summary>
        public void UpdateMIC()
        {
            // The handlers are detached so that loading the controls does not run MICValueChanged.
            // That run would write the values straight back to micModule and, for the HPF slider,
            // move focus and redraw the EQ panel.
            RemoveMICChangedHandler();

            paramFbe.v = micModule.fbe;
            sliderHpfFreq.v = micModule.hpf;
            sliderThreshold.currIndex = micModule.al;
            sliderAttack.currIndex = micModule.at;
            sliderRelease.currIndex = micModule.rt;
            sliderRatio.currIndex = micModule.ratio;

            RegisterMICChangedHandler();
        }

        /// <summary>
        /// 滤波点改变事件处理程序
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        public void FilterChanged(object sender, EventArgs e)
        {
            // Expects FilterChangedEventArgs. Any other argument type leaves eArgs null, and the
            // next line throws. The dragged point's frequency index becomes both the slider value
            // and the module's HPF value.
            lmUtility.FilterChangedEventArgs eArgs = e as lmUtility.FilterChangedEventArgs;
            activeFilterIndex = 0;
            sliderHpfFreq.v = eArgs._fPoint.EQ.freqIndex;
            micModule.hpf = eArgs._fPoint.EQ.freqIndex;
        }

        public void LoadLanguage()
        {
            string msg = "";
            // On failure, shows the returned message together with localized resource strings in
            // an error box and continues. No exception is raised.
            if (!lmMultiLanguage.LoadLanguage(this, out msg))
            {
                System.Windows.Forms.MessageBox.Show(msg + System.Environment.NewLine
                    + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"],
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public bool isPass
        {
            get
            {
                return micModule.isPass;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components and then lets the base class dispose the rest.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMIC));
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderRatio = new renbeRen.solvaTor.lmSliderRatio();
            this.sliderRelease = new renbeRen.solvaTor.lmSliderRT();
            this.sliderAttack = new renbeRen.solvaTor.lmSliderAT();
            this.sliderThreshold = new renbeRen.solvaTor.lmSliderCompressorThreshold();
            this.labelLR = new System.Windows.Forms.Label();
            this.labelRT = new System.Windows.Forms.Label();
            this.labelAT = new System.Windows.Forms.Label();
            this.labelAL = new System.Windows.Forms.Label();
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelEQBand = new renbeRen.solvaTor.Controls.MLabel();
            this.panelEQ = new System.Windows.Forms.Panel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelMICHPF = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderHpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.labelHPF = new System.Windows.Forms.Label();
            this.panelFrequenceShift = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.paramFbe = new renbeRen.solvaTor.Controls.MParam();
            this.labelMICFBE = new renbeRen.solvaTor.Controls.MLabel();
            this.lmPanelWithLabel1.SuspendLayout();
            this.panelEQs.SuspendLayout();
            this.panelMICHPF.SuspendLayout();
            this.panelFrequenceShift.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmPanelWithLabel1.Controls.Add(this.sliderRatio);
            this.lmPanelWithLabel1.Controls.Add(this.sliderRelease);
            this.lmPanelWithLabel1.Controls.Add(this.sliderAttack);
            this.lmPanelWithLabel1.Controls.Add(this.sliderThreshold);
            this.lmPanelWithLabel1.Controls.Add(this.labelLR);
            this.lmPanelWithLabel1.Controls.Add(this.labelRT);
            this.lmPanelWithLabel1.Controls.Add(this.labelAT);
            this.lmPanelWithLabel1.Controls.Add(this.labelAL);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(845, 133);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(418, 132);
            this.lmPanelWithLabel1.TabIndex = 8;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // sliderRatio
            // 
            this.sliderRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderRatio.background = ((System.Drawing.Image)(resources.GetObject("sliderRatio.background")));
            this.sliderRatio.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderRatio.backgroundDisabled")));
            this.sliderRatio.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderRatio.backgroundNormal")));
            this.sliderRatio.currIndex = 0;
            this.sliderRatio.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderRatio.Location = new System.Drawing.Point(118, 95);
            this.sliderRatio.Name = "sliderRatio";
            this.sliderRatio.Size = new System.Drawing.Size(268, 23);
            this.sliderRatio.TabIndex = 19;
            this.sliderRatio.ThumbEndX = 186;
            // 
            // sliderRelease
            // 
            this.sliderRelease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderRelease.background = ((System.Drawing.Image)(resources.GetObject("sliderRelease.background")));
            this.sliderRelease.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderRelease.backgroundDisabled")));
            this.sliderRelease.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderRelease.backgroundNormal")));
            this.sliderRelease.currIndex = 0;
            this.sliderRelease.Location = new System.Drawing.Point(118, 66);
            this.sliderRelease.Name = "sliderRelease";
            this.sliderRelease.Size = new System.Drawing.Size(278, 23);
            this.sliderRelease.TabIndex = 18;
            this.sliderRelease.ThumbEndX = 186;
            // 
            // sliderAttack
            // 
            this.sliderAttack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderAttack.background = ((System.Drawing.Image)(resources.GetObject("sliderAttack.background")));
            this.sliderAttack.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderAttack.backgroundDisabled")));
            this.sliderAttack.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderAttack.backgroundNormal")));
            this.sliderAttack.currIndex = 0;
            this.sliderAttack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderAttack.Location = new System.Drawing.Point(118, 38);
            this.sliderAttack.Name = "sliderAttack";
            this.sliderAttack.Size = new System.Drawing.Size(268, 23);
            this.sliderAttack.TabIndex = 17;
            this.sliderAttack.ThumbEndX = 186;
            // 
            // sliderThreshold
            // 
            this.sliderThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderThreshold.background = ((System.Drawing.Image)(resources.GetObject("sliderThreshold.background")));
            this.sliderThreshold.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderThreshold.backgroundDisabled")));
            this.sliderThreshold.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderThreshold.backgroundNormal")));
            this.sliderThreshold.currIndex = 36;
            this.sliderThreshold.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderThreshold.Location = new System.Drawing.Point(118, 10);
            this.sliderThreshold.Name = "sliderThreshold";
            this.sliderThreshold.Size = new System.Drawing.Size(268, 23);
            this.sliderThreshold.TabIndex = 16;
            this.sliderThreshold.ThumbEndX = 186;
            // 
            // labelLR
            // 
            this.labelLR.AutoSize = true;
            this.labelLR.ForeColor = System.Drawing.Color.White;
            this.labelLR.Location = new System.Drawing.Point(19, 100);
            this.labelLR.Name = "labelLR";
            this.labelLR.Size = new System.Drawing.Size(34, 15);
            this.labelLR.TabIndex = 1;
            this.labelLR.Text = "Ratio";
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.ForeColor = System.Drawing.Color.White;
            this.labelRT.Location = new System.Drawing.Point(19, 72);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(75, 15);
            this.labelRT.TabIndex = 1;
            this.labelRT.Text = "Release Time";
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.ForeColor = System.Drawing.Color.White;
            this.labelAT.Location = new System.Drawing.Point(19, 44);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(70, 15);
            this.labelAT.TabIndex = 1;
            this.labelAT.Text = "Attack Time";
            // 
            // labelAL
            // 
            this.labelAL.AutoSize = true;
            this.labelAL.ForeColor = System.Drawing.Color.White;
            this.labelAL.Location = new System.Drawing.Point(19, 15);
            this.labelAL.Name = "labelAL";
            this.labelAL.Size = new System.Drawing.Size(86, 15);
            this.labelAL.TabIndex = 1;
            this.labelAL.Text = "Threshold level";
            // 
            // panelEQs
            // 
            this.panelEQs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.panelEQ);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(845, 265);
            this.panelEQs.TabIndex = 7;
            this.panelEQs.Text = "15段EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.alignment = System.Drawing.ContentAlignment.TopLeft;
            this.labelEQBand.BackColor = System.Drawing.Color.Transparent;
            this.labelEQBand.ForeColor = System.Drawing.Color.White;
            this.labelEQBand.Location = new System.Drawing.Point(8, 12);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(68, 15);
            this.labelEQBand.TabIndex = 6;
            this.labelEQBand.Text = "15 band EQ";
            // 
            // panelEQ
            // 
            this.panelEQ.AutoScroll = true;
            this.panelEQ.BackColor = System.Drawing.Color.Transparent;
            this.panelEQ.Location = new System.Drawing.Point(93, 8);
            this.panelEQ.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQ.Name = "panelEQ";
            this.panelEQ.Size = new System.Drawing.Size(738, 253);
            this.panelEQ.TabIndex = 1;
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmEQParamLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.ForeColor = System.Drawing.Color.White;
            this.lmEQParamLabel.Location = new System.Drawing.Point(26, 8);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(62, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMICHPF
            // 
            this.panelMICHPF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelMICHPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICHPF.borderVisibleBottom = true;
            this.panelMICHPF.borderVisibleRight = true;
            this.panelMICHPF.Controls.Add(this.sliderHpfFreq);
            this.panelMICHPF.Controls.Add(this.labelHPF);
            this.panelMICHPF.isShowLabel = false;
            this.panelMICHPF.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelMICHPF.Location = new System.Drawing.Point(845, 65);
            this.panelMICHPF.Name = "panelMICHPF";
            this.panelMICHPF.Size = new System.Drawing.Size(418, 67);
            this.panelMICHPF.TabIndex = 6;
            // 
            // sliderHpfFreq
            // 
            this.sliderHpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderHpfFreq.background = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.background")));
            this.sliderHpfFreq.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.backgroundDisabled")));
            this.sliderHpfFreq.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.backgroundNormal")));
            this.sliderHpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderHpfFreq.Location = new System.Drawing.Point(98, 24);
            this.sliderHpfFreq.Name = "sliderHpfFreq";
            this.sliderHpfFreq.Size = new System.Drawing.Size(268, 20);
            this.sliderHpfFreq.TabIndex = 5;
            this.sliderHpfFreq.ThumbEndX = 186;
            this.sliderHpfFreq.v = 0;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.ForeColor = System.Drawing.Color.White;
            this.labelHPF.Location = new System.Drawing.Point(18, 27);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(72, 15);
            this.labelHPF.TabIndex = 1;
            this.labelHPF.Text = "麦克风高通";
            // 
            // panelFrequenceShift
            // 
            this.panelFrequenceShift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelFrequenceShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrequenceShift.borderVisibleBottom = true;
            this.panelFrequenceShift.borderVisibleRight = true;
            this.panelFrequenceShift.Controls.Add(this.paramFbe);
            this.panelFrequenceShift.Controls.Add(this.labelMICFBE);
            this.panelFrequenceShift.isShowLabel = false;
            this.panelFrequenceShift.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelFrequenceShift.Location = new System.Drawing.Point(845, -1);
            this.panelFrequenceShift.Name = "panelFrequenceShift";
            this.panelFrequenceShift.Size = new System.Drawing.Size(418, 67);
            this.panelFrequenceShift.TabIndex = 5;
            this.panelFrequenceShift.Text = "麦克风移频";
            // 
            // paramFbe
            // 
            this.paramFbe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.paramFbe.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paramFbe.initV = 0;
            this.paramFbe.Location = new System.Drawing.Point(176, 32);
            this.paramFbe.Name = "paramFbe";
            this.paramFbe.Size = new System.Drawing.Size(66, 18);
            this.paramFbe.TabIndex = 7;
            this.paramFbe.upperLimit = 0;
            this.paramFbe.v = 0;
            // 
            // labelMICFBE
            // 
            this.labelMICFBE.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMICFBE.BackColor = System.Drawing.Color.Transparent;
            this.labelMICFBE.ForeColor = System.Drawing.Color.White;
            this.labelMICFBE.Location = new System.Drawing.Point(145, 9);
            this.labelMICFBE.Name = "labelMICFBE";
            this.labelMICFBE.Size = new System.Drawing.Size(128, 15);
            this.labelMICFBE.TabIndex = 6;
            this.labelMICFBE.Text = "MIC Frequency Shift";
            // 
            // activeEQIndex
            // 
            this.activeEQIndex = 0;
            // 
            // FormMIC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(1260, 272);
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMICHPF);
            this.Controls.Add(this.panelFrequenceShift);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMIC";
            this.Text = "FormMIC";
            this.Load += new System.EventHandler(this.FormMIC_Load);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.panelEQs.ResumeLayout(false);
            this.panelMICHPF.ResumeLayout(false);
            this.panelMICHPF.PerformLayout();
            this.panelFrequenceShift.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private System.ComponentModel.IContainer components;
        private renbeRen.solvaTor.Controls.MLabel labelEQBand;
        private renbeRen.solvaTor.lmEQParamLabel lmEQParamLabel;
        private System.Windows.Forms.Panel panelEQ;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelFrequenceShift;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelMICHPF;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;
        private System.Windows.Forms.Label labelHPF;
        public renbeRen.solvaTor.lmSliderRatio sliderRatio;
        public renbeRen.solvaTor.lmSliderRT sliderRelease;
        public renbeRen.solvaTor.lmSliderAT sliderAttack;
        public renbeRen.solvaTor.lmSliderCompressorThreshold sliderThreshold;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel lmPanelWithLabel1;
        private System.Windows.Forms.Label labelLR;
        private System.Windows.Forms.Label labelRT;
        private System.Windows.Forms.Label labelAT;
        private System.Windows.Forms.Label labelAL;

        /// <summary>
        /// Set from the lmModules singleton when the form is constructed, so every reader of
        /// lmModules.GetInstance().mic sees the values this form writes.
        /// </summary>
        public lmMICModule micModule = lmModules.GetInstance().mic;
        private MSliderParam sliderHpfFreq;
        private renbeRen.solvaTor.Controls.MParam paramFbe;
        private renbeRen.solvaTor.Controls.MLabel labelMICFBE;
        private micfsDT micfs_dt = new micfsDT();
        private noiseGateDT noisegate_dt = new noiseGateDT();
        private micHPFDT michpf_dt = new micHPFDT();
    }
}
