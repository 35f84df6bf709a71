/*
 * Edits a high-pass and a low-pass filter on a bound lmOutputBase. Each filter has a frequency
 * slider, a Q slider and a mode box, and a bound EQ panel is kept in step with them. User edits go
 * through FilterParamChanged or comboBox_SelectedIndexChanged, which write to _output and then
 * redraw the EQ panel. Points dragged on the EQ display come back through FilterChanged. The
 * expected order is construction, then BindingOutputBase and BindingEQPanel, then Load, which
 * attaches the change handlers. InitUIFromData copies the stored values into the controls at any
 * time after binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using lmCore;
using lmEQ;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// Output-stage filter panel. Slider and mode edits go into the bound lmOutputBase and then
    /// redraw the bound EQ panel. Filter index 0 is the high-pass and 1 is the low-pass, here and
    /// in EQPanel.ActiveFilter.
    /// </summary>
    public class lmOutputFilters : UserControl
    {
        /// <summary>
        /// This stays null until BindingOutputBase is called. The change handlers and
        /// InitUIFromData dereference it without checking.
        /// </summary>
        private lmOutputBase _output        = null;

        /// <summary>
        /// This is optional. Every use is guarded by a null check, so the panel still works with no
        /// EQ display bound.
        /// </summary>
        private lmEQPanel EQPanel                        = null;

        private IContainer components = null;
        private Label labelLPF;
        private Label labelHPF;
        private Label labelHPFMode;
        private Label labelLPFMode;
        private Label labelLPFQ;
        private Label labelHPFQ;
        private lmComboBox comboBox2;
        private lmComboBox comboBox1;
        private lmPanelWithLabel lmPanelWithLabel1;
        private MSliderParam sliderLpfQ;
        private MSliderParam sliderLpfFreq;
        private MSliderParam sliderHpfQ;
        private MSliderParam sliderHpfFreq;

        lmComboBoxDT hpfDT = new hpfDT();
        lmComboBoxDT lpfDT = new lpfDT();
        /// <summary>
        /// Each mode box gets its own table instance. Init binds the two tables to comboBox1 and
        /// comboBox2.
        /// </summary>
        lmComboBoxDT hpfModeDT = new lmFModeDT();
        lmComboBoxDT lpfModeDT = new lmFModeDT();

        lmFQValuesDT hpfQDT = new lmFQValuesDT();
        lmFQValuesDT lpfQDT = new lmFQValuesDT();

        /// <summary>
        /// Holds 0 after a high-pass edit and 1 after a low-pass edit. It stays -1 until the first
        /// edit.
        /// </summary>
        public int activeFilterIndex = -1;

        public lmOutputFilters()
        {
            // InitializeComponent must run first, because Init binds the mode tables to the combo
            // boxes it creates.
            InitializeComponent();

            Init();

            // Focus handlers are attached here, but value handlers wait for Load. Focusing a
            // slider can therefore select a filter on the EQ display before any edit is written to
            // _output.
            sliderHpfFreq.ParamGotFocused += slider_ParamGotFocused;
            sliderHpfQ.ParamGotFocused    += slider_ParamGotFocused;
            sliderLpfFreq.ParamGotFocused += slider_ParamGotFocused;
            sliderLpfQ.ParamGotFocused    += slider_ParamGotFocused;
        }

        /// <summary>
        /// Focusing a slider selects the matching filter on the EQ display. With no EQ panel bound,
        /// nothing happens.
        /// </summary>
        private void slider_ParamGotFocused(object sender, EventArgs e) {
            // Controls are compared by reference, so only these exact slider instances select a
            // filter.
            if (sender.Equals(sliderHpfFreq) || sender.Equals(sliderHpfQ)) {
                if (EQPanel != null) 
                    EQPanel.ActiveFilter(0);
            }
            else if (sender.Equals(sliderLpfFreq) || sender.Equals(sliderLpfQ)) {
                if (EQPanel != null)
                    EQPanel.ActiveFilter(1);
            }
        }
        
        private void Init()
        {
            hpfModeDT.BindListControl(comboBox1);
            lpfModeDT.BindListControl(comboBox2);        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Binding

        public void BindingOutputBase(lmOutputBase output)
        {
            // This only stores the reference. Nothing is read from it until an edit arrives or
            // InitUIFromData runs.
            _output = output;
        }
        #endregion

        /// <summary>
        /// Change handlers are attached only on Load, so a ValueChanged raised before Load never
        /// reaches FilterParamChanged or _output.
        /// </summary>
        private void lmOutputFilters_Load(object sender, EventArgs e) {
            // Each slider gets its maximum index and two ParamLabelHelper functions: one formats
            // an index as label text and one parses typed text back into an index.
            sliderHpfFreq.Init(ParamLabelHelper.MaxOutputHpfFreqIndex, 0, ParamLabelHelper.GetOutputHpfFreqLabel, ParamLabelHelper.CalcOutputHpfFreqIndexFromText);
            sliderHpfQ.Init(ParamLabelHelper.MaxOutputXpfQIndex, 10, ParamLabelHelper.GetOutputXpfQLabel, ParamLabelHelper.CalcOutputXpfQIndexFromText);
            
            // The low-pass frequency slider passes its maximum index as the second argument, where
            // the high-pass frequency slider passes 0.
            sliderLpfFreq.Init(ParamLabelHelper.MaxOutputLpfFreqIndex, ParamLabelHelper.MaxOutputLpfFreqIndex, ParamLabelHelper.GetOutputLpfFreqLabel, ParamLabelHelper.CalcOutputLpfFreqIndexFromText);
            sliderLpfQ.Init(ParamLabelHelper.MaxOutputXpfQIndex, 10, ParamLabelHelper.GetOutputXpfQLabel, ParamLabelHelper.CalcOutputXpfQIndexFromText);

            // ValueChanged handlers are attached only after the sliders are initialised. Any
            // change raised during Init therefore never writes to _output.
            sliderHpfFreq.ValueChanged += this.FilterParamChanged;
            sliderHpfQ.ValueChanged += this.FilterParamChanged;
            comboBox1.SelectedIndexChanged += comboBox_SelectedIndexChanged;

            sliderLpfFreq.ValueChanged += this.FilterParamChanged;
            sliderLpfQ.ValueChanged += this.FilterParamChanged;
            comboBox2.SelectedIndexChanged += comboBox_SelectedIndexChanged;

            comboBox1.GotFocus += comboBox_GotFocus;
            comboBox2.GotFocus += comboBox_GotFocus;

            // Both boxes use the same one-item-per-notch wheel handler.
            comboBox1.MouseWheel += comboBox_MouseWheel;
            comboBox2.MouseWheel += comboBox_MouseWheel;            
        }

        /// <summary>
        /// Marking the wheel event handled stops the combo box's own wheel scrolling, so one notch
        /// moves exactly one item. Scrolling up moves to the next item and scrolling down to the
        /// previous one, clamped at both ends.
        /// </summary>
        private void comboBox_MouseWheel(object sender, MouseEventArgs e) {
            var handledArgs = e as HandledMouseEventArgs;
            if (handledArgs != null) {
                handledArgs.Handled = true;
            }

            // Setting SelectedIndex raises SelectedIndexChanged, so each notch writes the new mode
            // to _output, just like a click. For example, with 5 items at index 4, scrolling up
            // leaves it at 4. If nothing is selected (index -1), scrolling up selects item 0.
            ComboBox cb = sender as ComboBox;
            if (e.Delta > 0) {
                if (cb.SelectedIndex < (cb.Items.Count - 1))
                    cb.SelectedIndex = cb.SelectedIndex + 1;
            }
            else {
                if (cb.SelectedIndex > 0)
                    cb.SelectedIndex = cb.SelectedIndex - 1;
            }
        }

        private void comboBox_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel != null)
            {
                // This uses the same filter numbering as the slider focus handler: comboBox1
                // selects filter 0 and comboBox2 selects filter 1.
                if (sender.Equals(comboBox1))
                    EQPanel.ActiveFilter(0);
                else if (sender.Equals(comboBox2))
                    EQPanel.ActiveFilter(1);
            }
        }

        public void BindingEQPanel(lmEQPanel panel)
        {
            this.EQPanel = panel;
        }

        /// <summary>
        /// BindingOutputBase must be called before the user can edit, because every branch writes
        /// to _output. The output is updated before the EQ panel redraws, so the point is drawn
        /// from the new value.
        /// </summary>
        private void FilterParamChanged(object sender, EventArgs e)
        {
            // The args value is read only inside a matched branch. A sender that matches none of
            // the four sliders just redraws the EQ panel.
            var args = e as lmSliderValueEventArgs;
            if (object.Equals(sender, sliderHpfFreq)) {
                this.activeFilterIndex = 0;
                this._output.hpfFreq = args._value;

            }
            else if (object.Equals(sender, sliderHpfQ)) {
                this.activeFilterIndex = 0;
                this._output.hpfQ = args._value;
            }
            else if (object.Equals(sender, sliderLpfFreq)) {
                this.activeFilterIndex = 1;

                this._output.lpfFreq = args._value;
            }
            else if (object.Equals(sender, sliderLpfQ)) {
                this.activeFilterIndex = 1;
                this._output.lpfQ = args._value;

            }

            // The filter point is recomputed before the display is redrawn, so the redraw uses the
            // point that was just updated.
            if (EQPanel != null) {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }
        /// <summary>
        /// Focusing the box raises GotFocus, which highlights the matching filter on the EQ
        /// display. Any sender other than comboBox1 is treated as the low-pass box.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Focus is requested only when the box is not already focused, so GotFocus fires once
            // when the mode changes.
            if (!cb.Focused)
                cb.Focus();

            if (object.Equals(sender, comboBox1)) {
                // The Q slider is enabled only for modes at index 3 or higher in the mode list.
                sliderHpfQ.Enabled = cb.SelectedIndex >= 3;
                this.activeFilterIndex = 0;
                // SelectedValue comes from the bound mode table and is unboxed to lmFMode. With no
                // item selected it would be null, and the unboxing would throw.
                this._output.hpfType = (lmFMode)cb.SelectedValue;

            }
            else {
                // The low-pass Q slider follows the same rule as the high-pass: it is enabled only
                // for mode indexes of 3 or more.
                sliderLpfQ.Enabled = cb.SelectedIndex >= 3;
                this.activeFilterIndex = 1;
                this._output.lpfType = (lmFMode)cb.SelectedValue;
            }

            if (EQPanel != null) {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }

        /// <summary>
        /// Pushes stored values into the controls. Values are cast to short, so they must fit in
        /// that range.
        /// </summary>
        public void InitUIFromData()
        {
            this.sliderHpfFreq.v = (short) this._output.hpfFreq;
            this.sliderHpfQ.v = (short) this._output.hpfQ;
            // The handler is detached so that loading the mode does not write back to _output,
            // take focus or redraw the EQ panel. Because the handler is skipped, the Q slider's
            // enabled state is set here by hand.
            comboBox1.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            // The enum value is used directly as the list position. The mode table's item order
            // must therefore match the lmFMode values.
            comboBox1.SelectedIndex = (int)_output.hpfType;
            sliderHpfQ.Enabled = comboBox1.SelectedIndex >= 3;
            comboBox1.SelectedIndexChanged += comboBox_SelectedIndexChanged;

            this.sliderLpfFreq.v = (short) this._output.lpfFreq;
            this.sliderLpfQ.v = (short) this._output.lpfQ;
            comboBox2.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            comboBox2.SelectedIndex = (int)_output.lpfType;
            // The low-pass block repeats the high-pass steps in the same order: the slider values
            // first, then the mode with its handler detached.
            sliderLpfQ.Enabled = comboBox2.SelectedIndex >= 3;
            comboBox2.SelectedIndexChanged += comboBox_SelectedIndexChanged;
        }

        #region FilterDataChanged
        /// <summary>
        /// Called when a filter point is moved on the EQ display. Any point type other than
        /// Highpass is treated as the low-pass filter. The EQ panel is not redrawn here.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            // The args value is assumed to be a FilterChangedEventArgs. Any other type leaves args
            // null, and the next line throws.
            var args = e as lmUtility.FilterChangedEventArgs;
            if (args._fPoint.fType == lmFPointType.Highpass) {
                // The high-pass point's frequency index is used as is, with no offset. The same
                // value is shown on the slider and stored in _output.
                this.sliderHpfFreq.v = (short)args._fPoint.EQ.freqIndex;
                this._output.hpfFreq = args._fPoint.EQ.freqIndex;
                this.activeFilterIndex = 0;
            }
            else {
                // The EQ display numbers low-pass points with an added offset, so it is removed
                // before use. For example, freqIndex 300 with lpfIndexOffset 1 gives slider
                // index 299.
                short result = (short)(args._fPoint.EQ.freqIndex - _output.lpfIndexOffset);
                this.sliderLpfFreq.v = result;
                this._output.lpfFreq = result;
                this.activeFilterIndex = 1;
            }

        }
        #endregion

        /// <summary>
        /// Builds the layout: high-pass rows sit above low-pass rows on one panel, and the slider
        /// images are loaded from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lmOutputFilters));
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderLpfQ = new renbeRen.solvaTor.MSliderParam();
            this.sliderLpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.sliderHpfQ = new renbeRen.solvaTor.MSliderParam();
            this.sliderHpfFreq = new renbeRen.solvaTor.MSliderParam();
            this.comboBox2 = new renbeRen.solvaTor.Controls.lmComboBox();
            this.comboBox1 = new renbeRen.solvaTor.Controls.lmComboBox();
            this.labelHPF = new System.Windows.Forms.Label();
            this.labelLPF = new System.Windows.Forms.Label();
            this.labelHPFQ = new System.Windows.Forms.Label();
            this.labelHPFMode = new System.Windows.Forms.Label();
            this.labelLPFQ = new System.Windows.Forms.Label();
            this.labelLPFMode = new System.Windows.Forms.Label();
            this.lmPanelWithLabel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lmPanelWithLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmPanelWithLabel1.borderVisibleRight = true;
            this.lmPanelWithLabel1.Controls.Add(this.sliderLpfQ);
            this.lmPanelWithLabel1.Controls.Add(this.sliderLpfFreq);
            this.lmPanelWithLabel1.Controls.Add(this.sliderHpfQ);
            this.lmPanelWithLabel1.Controls.Add(this.sliderHpfFreq);
            this.lmPanelWithLabel1.Controls.Add(this.comboBox2);
            this.lmPanelWithLabel1.Controls.Add(this.comboBox1);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPF);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPF);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPFQ);
            this.lmPanelWithLabel1.Controls.Add(this.labelHPFMode);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPFQ);
            this.lmPanelWithLabel1.Controls.Add(this.labelLPFMode);
            this.lmPanelWithLabel1.isShowLabel = false;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(0, 0);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(376, 249);
            this.lmPanelWithLabel1.TabIndex = 15;
            this.lmPanelWithLabel1.Text = "lmPanelWithLabel1";
            // 
            // sliderLpfQ
            // 
            this.sliderLpfQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderLpfQ.background = ((System.Drawing.Image)(resources.GetObject("sliderLpfQ.background")));
            this.sliderLpfQ.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderLpfQ.backgroundDisabled")));
            this.sliderLpfQ.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderLpfQ.backgroundNormal")));
            this.sliderLpfQ.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderLpfQ.Location = new System.Drawing.Point(80, 125);
            this.sliderLpfQ.Name = "sliderLpfQ";
            this.sliderLpfQ.Size = new System.Drawing.Size(268, 20);
            this.sliderLpfQ.TabIndex = 18;
            this.sliderLpfQ.ThumbEndX = 186;
            this.sliderLpfQ.v = 0;
            // 
            // sliderLpfFreq
            // 
            this.sliderLpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderLpfFreq.background = ((System.Drawing.Image)(resources.GetObject("sliderLpfFreq.background")));
            this.sliderLpfFreq.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderLpfFreq.backgroundDisabled")));
            this.sliderLpfFreq.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderLpfFreq.backgroundNormal")));
            this.sliderLpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderLpfFreq.Location = new System.Drawing.Point(80, 93);
            this.sliderLpfFreq.Name = "sliderLpfFreq";
            this.sliderLpfFreq.Size = new System.Drawing.Size(268, 20);
            this.sliderLpfFreq.TabIndex = 17;
            this.sliderLpfFreq.ThumbEndX = 186;
            this.sliderLpfFreq.v = 0;
            // 
            // sliderHpfQ
            // 
            this.sliderHpfQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderHpfQ.background = ((System.Drawing.Image)(resources.GetObject("sliderHpfQ.background")));
            this.sliderHpfQ.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderHpfQ.backgroundDisabled")));
            this.sliderHpfQ.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderHpfQ.backgroundNormal")));
            this.sliderHpfQ.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderHpfQ.Location = new System.Drawing.Point(80, 39);
            this.sliderHpfQ.Name = "sliderHpfQ";
            this.sliderHpfQ.Size = new System.Drawing.Size(268, 20);
            this.sliderHpfQ.TabIndex = 16;
            this.sliderHpfQ.ThumbEndX = 186;
            this.sliderHpfQ.v = 0;
            // 
            // sliderHpfFreq
            // 
            this.sliderHpfFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderHpfFreq.background = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.background")));
            this.sliderHpfFreq.backgroundDisabled = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.backgroundDisabled")));
            this.sliderHpfFreq.backgroundNormal = ((System.Drawing.Image)(resources.GetObject("sliderHpfFreq.backgroundNormal")));
            this.sliderHpfFreq.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderHpfFreq.Location = new System.Drawing.Point(80, 10);
            this.sliderHpfFreq.Name = "sliderHpfFreq";
            this.sliderHpfFreq.Size = new System.Drawing.Size(268, 20);
            this.sliderHpfFreq.TabIndex = 15;
            this.sliderHpfFreq.ThumbEndX = 186;
            this.sliderHpfFreq.v = 0;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(197, 150);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 23);
            this.comboBox2.TabIndex = 14;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(197, 64);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 23);
            this.comboBox1.TabIndex = 14;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.ForeColor = System.Drawing.Color.White;
            this.labelHPF.Location = new System.Drawing.Point(18, 12);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(29, 15);
            this.labelHPF.TabIndex = 8;
            this.labelHPF.Text = "HPF";
            // 
            // labelLPF
            // 
            this.labelLPF.AutoSize = true;
            this.labelLPF.ForeColor = System.Drawing.Color.White;
            this.labelLPF.Location = new System.Drawing.Point(18, 95);
            this.labelLPF.Name = "labelLPF";
            this.labelLPF.Size = new System.Drawing.Size(26, 15);
            this.labelLPF.TabIndex = 9;
            this.labelLPF.Text = "LPF";
            // 
            // labelHPFQ
            // 
            this.labelHPFQ.AutoSize = true;
            this.labelHPFQ.ForeColor = System.Drawing.Color.White;
            this.labelHPFQ.Location = new System.Drawing.Point(18, 41);
            this.labelHPFQ.Name = "labelHPFQ";
            this.labelHPFQ.Size = new System.Drawing.Size(41, 15);
            this.labelHPFQ.TabIndex = 8;
            this.labelHPFQ.Text = "HPF Q";
            // 
            // labelHPFMode
            // 
            this.labelHPFMode.AutoSize = true;
            this.labelHPFMode.ForeColor = System.Drawing.Color.White;
            this.labelHPFMode.Location = new System.Drawing.Point(80, 68);
            this.labelHPFMode.Name = "labelHPFMode";
            this.labelHPFMode.Size = new System.Drawing.Size(84, 15);
            this.labelHPFMode.TabIndex = 12;
            this.labelHPFMode.Text = "       HPF Mode";
            // 
            // labelLPFQ
            // 
            this.labelLPFQ.AutoSize = true;
            this.labelLPFQ.ForeColor = System.Drawing.Color.White;
            this.labelLPFQ.Location = new System.Drawing.Point(18, 127);
            this.labelLPFQ.Name = "labelLPFQ";
            this.labelLPFQ.Size = new System.Drawing.Size(38, 15);
            this.labelLPFQ.TabIndex = 9;
            this.labelLPFQ.Text = "LPF Q";
            // 
            // labelLPFMode
            // 
            this.labelLPFMode.AutoSize = true;
            this.labelLPFMode.ForeColor = System.Drawing.Color.White;
            this.labelLPFMode.Location = new System.Drawing.Point(80, 154);
            this.labelLPFMode.Name = "labelLPFMode";
            this.labelLPFMode.Size = new System.Drawing.Size(81, 15);
            this.labelLPFMode.TabIndex = 12;
            this.labelLPFMode.Text = "       LPF Mode";
            // 
            // lmOutputFilters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "lmOutputFilters";
            this.Size = new System.Drawing.Size(376, 249);
            this.Load += new System.EventHandler(this.lmOutputFilters_Load);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.lmPanelWithLabel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
