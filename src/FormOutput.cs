/*
 * Builds the output pages. FormOutput places an embedded FormOutputEQ, an lmOutputMixerLimiter and
 * an lmOutputFilters side by side, and binds all three to one output module and to the EQ graph
 * shared between pages. FormMainOutput and FormSUROutput only pick the main or the surround module
 * from lmModules. The page's selection on the graph is either a filter (activeFilterIndex ≥ 0) or
 * a band of the EQ form, and selecting or editing a band clears the filter selection. The bottom
 * bar reaches the page through EQModeChanged and the EQ form's Reset and Pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

namespace renbeRen
{
    /// <summary>
    /// An output page: the module's EQ bands (EQForm), its mixer and limiter (lmOutputMixerLimiter) and its
    /// high-pass and low-pass filters (lmOutputFilters), side by side in the page area.
    /// </summary>
    public class FormOutput : Form
    {
        /// <summary>
        /// The output module the page edits; the shared lmModules instance, so loads from the
        /// device or a backup show here.
        /// </summary>
        protected lmOutputBase outputModule;
        /// <summary>
        /// The graph shared between pages. It may be null, and InitUIFromData then leaves the graph
        /// alone.
        /// </summary>
        protected lmEQPanel EQPanel;
        /// <summary>
        /// Called after every work-mode or work-selection change so the owner can refresh the EQ
        /// pass state; it is null when none is registered.
        /// </summary>
        private EventHandler UpdateEQPassStateHandler;
        /// <summary>
        /// Whether this page is the one shown. The setter passes the value on to the EQ form.
        /// </summary>
        private bool _isActive;

        protected FormOutput(lmEQPanel panel, lmOutputBase module)
        {
            // The module is stored before the controls exist. The bindings below need the
            // controls, so they come after InitializeComponent.
            this.outputModule = module;

            InitializeComponent();

            this.EQPanel = panel;
            this.lmOutputMixerLimiter.BindingOutputBase(module);
            this.lmOutputFilters.BindingOutputBase(module);
            this.lmOutputFilters.BindingEQPanel(panel);
            // The EQ form's module is bound before Init, as BindingOutputBase requires.
            this.EQForm.BindingOutputBase(module);
            this.EQForm.Init(panel);
            // The EQ form is a non-top-level Form embedded in the page, so it has to be shown
            // explicitly to appear.
            this.EQForm.Show();
            // A band chosen or edited in the editor replaces a filter as the page's selection on
            // the graph.
            EventHandler bandSelected = (sender, e) => this.activeFilterIndex = -1;
            // Both focus changes and value changes on every band column clear the filter
            // selection.
            foreach (lmEQParam param in this.EQForm.EQParams)
            {
                param.RegisterFocusChanged(bandSelected);
                param.RegisterValueChanged(bandSelected);
            }
        }

        #region 属性
        /// <summary>
        /// The page's EQ bands; it takes EQ Reset / Pass from the bottom bar.
        /// </summary>
        public FormOutputEQ EQForm
        {
            get { return this.formOutputEQ; }
        }

        public bool isActive
        {
            get { return this._isActive; }
            set
            {
                this._isActive = value;
                this.EQForm.isActive = value;
            }
        }

        /// <summary>
        /// The filter selected in lmOutputFilters: 0 high-pass, 1 low-pass, negative for none.
        /// </summary>
        public int activeFilterIndex
        {
            get { return this.lmOutputFilters.activeFilterIndex; }
            set { this.lmOutputFilters.activeFilterIndex = value; }
        }
        #endregion

        #region 实现函数
        /// <summary>
        /// Shows the module's values; the graph is rebound only while the page is shown.
        /// </summary>
        public void InitUIFromData()
        {
            this.lmOutputMixerLimiter.InitUIFromData();
            // Loading the filters' values selects no filter.
            int filter = this.activeFilterIndex;
            this.lmOutputFilters.InitUIFromData();
            // Restoring the saved index keeps the selection on the same filter across a reload.
            // For example, a selected low-pass (1) stays 1 rather than becoming none.
            this.activeFilterIndex = filter;
            this.EQForm.InitUIFromData();
            // Rebinding happens only for the shown page with a graph. The graph then selects the
            // saved filter, or the EQ form's active band when no filter is selected.
            if (this.isActive && this.EQPanel != null)
            {
                this.BindingModule(this.EQPanel);
                if (this.activeFilterIndex >= 0)
                {
                    this.EQPanel.ActiveFilter(this.activeFilterIndex);
                }
                else
                {
                    this.EQPanel.ActiveEQ(this.EQForm.activeEQIndex);
                }
            }
        }

        /// <summary>
        /// Shows the parts that follow the work mode: the mixer is locked in Auto.
        /// </summary>
        public void UpdateWorkStatus()
        {
            this.lmOutputMixerLimiter.UpdateLevelParams();
        }

        public void BindingPanel(lmEQPanel panel)
        {
            this.EQPanel = panel;
            // The EQ form and the filters each keep their own graph reference, so all three are
            // updated together.
            this.EQForm.BindingPanel(panel);
            this.lmOutputFilters.BindingEQPanel(panel);
        }

        /// <summary>
        /// Dragged filter points on the shared graph go to this page's filters.
        /// </summary>
        public void RegisterFilterChangedHandler(lmEQPanel panel)
        {
            // Filter edits made on the graph are passed to lmOutputFilters.FilterChanged.
            panel.RegisterFilterChangeEventHandler(new EventHandler(this.lmOutputFilters.FilterChanged));
        }

        /// <summary>
        /// Only one handler is kept; a later registration replaces the earlier one.
        /// </summary>
        public void RegisterUpdateEQPassStateHandler(EventHandler handler)
        {
            this.UpdateEQPassStateHandler = handler;
        }

        /// <summary>
        /// Work mode (Manual/Auto) and work selection (Sing/Disco) from the bottom bar. Auto locks
        /// this output's mixer; the work selection is the music module's.
        /// </summary>
        public void EQModeChanged(object sender, EventArgs e)
        {
            EQModeOptionEventArgs args = e as EQModeOptionEventArgs;
            // Events that do not carry EQModeOptionEventArgs are ignored.
            if (args == null)
            {
                return;
            }
            // Manual and Auto change this page's module. Sing and Disco change the shared music
            // module, whichever output page receives them.
            switch (args.option)
            {
                case EQModeOption.Manual:
                    this.outputModule.isAutoMode = false;
                    break;
                case EQModeOption.Auto:
                    this.outputModule.isAutoMode = true;
                    break;
                case EQModeOption.Sing:
                    lmModules.GetInstance().music.workSelect = lmWorkSelect.Sing;
                    break;
                case EQModeOption.Disco:
                    lmModules.GetInstance().music.workSelect = lmWorkSelect.Disco;
                    break;
            }
            // The level controls and the pass-state handler are refreshed for every option,
            // including Sing and Disco.
            this.UpdateWorkStatus();
            if (this.UpdateEQPassStateHandler != null)
            {
                this.UpdateEQPassStateHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows this page's module on the shared graph.
        /// </summary>
        protected virtual void BindingModule(lmEQPanel panel)
        {
            // The cast requires an lmOutputModule. A page whose module is another lmOutputBase
            // type would throw InvalidCastException here unless it overrides this method.
            panel.BindingOutputModule((lmOutputModule)this.outputModule);
        }

        /// <summary>
        /// A page shown for the first time loads its texts, then shows its module once its
        /// controls have loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first here, before the texts are loaded. The module's values are
            // shown only if the page is already active.
            base.OnLoad(e);
            this.LoadLanguage();
            if (this.isActive)
            {
                this.InitUIFromData();
            }
        }

        public void LoadLanguage()
        {
            string errorInfo = "";
            if (!lmMultiLanguage.LoadLanguage(this, out errorInfo))
            {
                MessageBox.Show(errorInfo + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                // When the page's texts fail to load, the EQ form's texts are not loaded either.
                return;
            }
            // The EQ form is a window of its own, so it loads its own texts.
            this.EQForm.LoadLanguage();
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

        private void InitializeComponent()
        {
            this.formOutputEQ = new renbeRen.FormOutputEQ();
            this.lmOutputMixerLimiter = new renbeRen.solvaTor.lmOutputMixerLimiter();
            this.lmOutputFilters = new renbeRen.solvaTor.lmOutputFilters();
            this.SuspendLayout();
            // 
            // formOutputEQ
            // 
            this.formOutputEQ.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.formOutputEQ.Location = new System.Drawing.Point(0, 0);
            this.formOutputEQ.Size = new System.Drawing.Size(568, 265);
            this.formOutputEQ.TabIndex = 0;
            this.formOutputEQ.TopLevel = false;
            // 
            // lmOutputMixerLimiter
            // 
            this.lmOutputMixerLimiter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmOutputMixerLimiter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmOutputMixerLimiter.Location = new System.Drawing.Point(568, 0);
            this.lmOutputMixerLimiter.Margin = new System.Windows.Forms.Padding(0);
            this.lmOutputMixerLimiter.Name = "lmOutputMixerLimiter";
            this.lmOutputMixerLimiter.Size = new System.Drawing.Size(308, 265);
            this.lmOutputMixerLimiter.TabIndex = 1;
            // 
            // lmOutputFilters
            // 
            this.lmOutputFilters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmOutputFilters.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmOutputFilters.Location = new System.Drawing.Point(876, 0);
            this.lmOutputFilters.Margin = new System.Windows.Forms.Padding(0);
            this.lmOutputFilters.Name = "lmOutputFilters";
            this.lmOutputFilters.Size = new System.Drawing.Size(376, 265);
            this.lmOutputFilters.TabIndex = 2;
            // 
            // FormOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(1252, 272);
            this.Controls.Add(this.formOutputEQ);
            this.Controls.Add(this.lmOutputMixerLimiter);
            this.Controls.Add(this.lmOutputFilters);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormOutput";
            this.Text = "FormOutput";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private FormOutputEQ formOutputEQ;
        public lmOutputMixerLimiter lmOutputMixerLimiter;
        public lmOutputFilters lmOutputFilters;
    }

    /// <summary>
    /// Main output page (modules.mainOutput).
    /// </summary>
    public class FormMainOutput : FormOutput
    {
        public FormMainOutput(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().mainOutput)
        {
        }
    }

    /// <summary>
    /// Surround output page (modules.surOutput).
    /// </summary>
    public class FormSUROutput : FormOutput
    {
        public FormSUROutput(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().surOutput)
        {
        }
    }

    /// <summary>
    /// The EQ bands of an output module, hosted in the output and AUX pages.
    /// </summary>
    public class FormOutputEQ : lmFormBase
    {
        /// <summary>
        /// Set by BindingOutputBase. InitEQs, EQReset, EQPass and UpdateEQControlPanel use it
        /// without a null check, so it must be bound first.
        /// </summary>
        private lmOutputBase outputModule;

        public FormOutputEQ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the page to its module; call before Init.
        /// </summary>
        public void BindingOutputBase(lmOutputBase output)
        {
            this.outputModule = output;
            // The module index is taken together with the module, so it always matches the output
            // this page edits.
            this._currModuleIndex = output.ModuleIndex;
        }

        protected override void InitEQs()
        {
            this.EQNum = this.outputModule.EQs.Length;
            this.EQs = this.outputModule.EQs;
        }

        protected override void InitEQParams()
        {
            // One band column per band, side by side with a 6 px gap; the panel scrolls when they
            // do not all fit.
            this.EQParams = new lmEQParam[this.EQNum];
            for (int i = 0; i < this.EQNum; i++)
            {
                this.EQParams[i] = new lmEQParam();
                // Columns are placed from x = 0 inside panelEQ. For example, 50 px columns start
                // at 0, 56 and 112.
                this.EQParams[i].Location = new Point((this.EQParams[i].Width + 6) * i, 0);
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].TabIndex = 1;
            }
            this.panelEQ.Controls.AddRange(this.EQParams);
            base.InitEQParams();
        }

        public override void InitUIFromData()
        {
            // The band array and count are read again from the module, then the columns are
            // refilled through the base implementation. This class's column-building override is
            // not run again.
            this.InitEQs();
            base.InitEQParams();
            this.UpdateEQControlPanel();
        }

        public override void EQReset()
        {
            // The module resets its bands first. Then the columns are refilled, and the graph
            // redraws every band point and keeps the active band selected.
            this.outputModule.ResetEQs();
            base.InitEQParams();
            if (this.EQPanel != null)
            {
                this.EQPanel.UpdateAllEQPoints();
                this.EQPanel.ActiveEQ(this.activeEQIndex);
            }
        }

        public override void EQPass(bool isPass)
        {
            // The bypass state goes to the module, to the graph when one is bound, and to the band
            // columns, which are disabled while bypassed.
            this.outputModule.isPass = isPass;
            if (this.EQPanel != null)
            {
                this.EQPanel.isEQPass = isPass;
            }
            this.panelEQ.Enabled = !isPass;
        }

        public void LoadLanguage()
        {
            string errorInfo = "";
            if (!lmMultiLanguage.LoadLanguage(this, out errorInfo))
            {
                MessageBox.Show(errorInfo + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The band columns are enabled only while the module is not bypassed.
        /// </summary>
        public void UpdateEQControlPanel()
        {
            this.panelEQ.Enabled = !this.outputModule.isPass;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelEQBand = new renbeRen.solvaTor.Controls.MLabel();
            this.panelEQ = new System.Windows.Forms.Panel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.panelEQ);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(568, 265);
            this.panelEQs.TabIndex = 0;
            this.panelEQs.Text = "输出EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.alignment = System.Drawing.ContentAlignment.TopLeft;
            this.labelEQBand.BackColor = System.Drawing.Color.Transparent;
            this.labelEQBand.ForeColor = System.Drawing.Color.White;
            this.labelEQBand.Location = new System.Drawing.Point(8, 12);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(80, 15);
            this.labelEQBand.TabIndex = 2;
            this.labelEQBand.Text = "Output EQ";
            // 
            // panelEQ
            // 
            this.panelEQ.AutoScroll = true;
            this.panelEQ.BackColor = System.Drawing.Color.Transparent;
            this.panelEQ.Location = new System.Drawing.Point(93, 8);
            this.panelEQ.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQ.Name = "panelEQ";
            this.panelEQ.Size = new System.Drawing.Size(468, 253);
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
            // FormOutputEQ
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(568, 265);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormOutputEQ";
            this.Text = "FormOutputEQ";
            this.panelEQs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private lmPanelWithLabel panelEQs;
        private MLabel labelEQBand;
        private Panel panelEQ;
        private lmEQParamLabel lmEQParamLabel;
    }
}
