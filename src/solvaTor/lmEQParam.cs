/*
 * A WinForms control that edits one equalizer band through a vertical gain slider, text fields for
 * gain, frequency and Q or S, a filter-type selector and an index label. BindingEQ attaches an
 * lmEQ object and loads its indices into the child controls. After that, edits from any child pass
 * through EQValueChanged, which writes the frequency, gain and Q indices back into the bound
 * object and raises ValueChanged. Focus reaching a child, or a click on the control, placeholder
 * or label, raises FocusChanged with the bound EQ. The mouse wheel steps gain and the arrow keys
 * step gain and frequency.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmEQ;
using lmUtility;
using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor {
    public class lmEQParam : UserControl {
        /// <summary>
        /// Suffix for thousands in frequency text: "1.5k" (or "1.5K", since input is lowercased)
        /// becomes 1500 Hz before conversion to an index.
        /// </summary>
        const string Kilo = "k";
        public lmEQ.lmEQ EQ;
        /// <summary>
        /// Outside code subscribes to these private events through the Register and Remove methods.
        /// Both are raised with EQChangedEventArgs carrying the bound EQ.
        /// </summary>
        EventHandler ValueChanged;
        EventHandler FocusChanged;

        private IContainer components;
        private lmSliderGain SliderGain;
        private lmEQTypeSelect lmEQTypeSelect;
        private lmEQIndexLabel labelIndex;
        private MParam paramGain;
        private MParam paramFreq;
        private MParam paramQ;
        private MPlaceholder placeholder;

        public lmEQParam() {
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Selectable lets Focus() land on the control itself, which OnEQParamGotFocus and the
            // arrow-key handling rely on.
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.StandardClick, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;

            // Value handlers are attached here before any EQ is bound. BindingEQ detaches them and
            // reattaches them around its own Init calls.
            RegisterEvent();

            // The type selector handler is attached once for the control's lifetime and is not
            // touched by BindingEQ.
            lmEQTypeSelect.RegisterEQTypeChangedHandler(EQTypeChanged);
        }
        /// <summary>
        /// Focus events from the children call EQParamGotFocus directly. Clicks on the control,
        /// placeholder and index label go through OnEQParamGotFocus, which takes focus first.
        /// </summary>
        void lmEQParam_Load(object sender, EventArgs e) {
            RegisterGotFocus(EQParamGotFocus);
            this.Click += OnEQParamGotFocus;
            placeholder.Click += OnEQParamGotFocus;
            labelIndex.Click += OnEQParamGotFocus;
        }

        /// <summary>
        /// True when any direct child holds focus. Only the immediate Controls collection is
        /// checked.
        /// </summary>
        bool isFocused {
            get {
                foreach (Control c in Controls) {
                    if (c.Focused) {
                        return true;
                    }
                }
                return false;
            }
        }

        public void RegisterFocusChanged(EventHandler handler) {
            FocusChanged += handler;
        }

        public void RemoveFocusChanged(EventHandler handler) {
            FocusChanged -= handler;
        }

        public void RegisterValueChanged(EventHandler handler) {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler) {
            ValueChanged -= handler;
        }

        void OnEQParamGotFocus(object sender, System.EventArgs e) {
            // Only fires when this control itself lacks focus. A child having focus still counts
            // as unfocused here, so clicking the label then raises FocusChanged.
            if (!Focused) { 
                Focus();
                EQParamGotFocus(sender, e);
            }
        }

        void EQParamGotFocus(object sender, System.EventArgs e) {
            if (FocusChanged != null) {
                FocusChanged(this, new EQChangedEventArgs(EQ));
            }
        }

        /// <summary>
        /// Rebuilds the Q field for the new filter type. Peaking uses the Q range and EQ.QIndex;
        /// every other type uses the S range and EQ.SIndex. Then ValueChanged is raised, followed
        /// by FocusChanged.
        /// </summary>
        void EQTypeChanged(object sender, EventArgs e) {
            lmEQTypeSelect lmeqType = sender as lmEQTypeSelect;
            switch (lmeqType.type) { 
                case lmEQType.Peaking: {
                        paramQ.Init(lmEQBaseData.maxQValueIndex, EQ.QIndex, lmUtility.lmUtility.EQQ2String, CalcQIndexFromText);
                        break;
                    }
                default: {
                        paramQ.Init(lmEQBaseData.maxSValueIndex, EQ.SIndex, lmUtility.lmUtility.EQS2String, CalcSIndexFromText);
                        break;
                    } 
            }
            if (ValueChanged != null) {
                ValueChanged(this, new EQChangedEventArgs(EQ));
            }
            if (FocusChanged != null) {
                FocusChanged(this, new EQChangedEventArgs(EQ));
            }
        }

        void EQLostFocus(object sender, EventArgs e) {
        }
        /// <summary>
        /// The four editors report focus through their ParamGotFocused event, while the index label
        /// uses the standard GotFocus.
        /// </summary>
        private void RegisterGotFocus(EventHandler handler) {
            paramGain.ParamGotFocused += handler;
            paramFreq.ParamGotFocused += handler;
            paramQ.ParamGotFocused += handler;
            SliderGain.ParamGotFocused += handler;
            labelIndex.GotFocus += handler;
        }

        private void RemoveGotFocus(EventHandler handler) { 
            paramGain.ParamGotFocused -= handler;
            paramFreq.ParamGotFocused -= handler;
            paramQ.ParamGotFocused -= handler;
            SliderGain.ParamGotFocused -= handler;
            labelIndex.GotFocus -= handler;
        }

        private void RegisterLostFocus(EventHandler handler) {
            paramGain.LostFocus += handler;
            paramFreq.LostFocus += handler;
            paramQ.LostFocus += handler;
            SliderGain.LostFocus += handler;
            labelIndex.LostFocus += handler;
        }

        private void RemoveLostFocus(EventHandler handler) {
            paramGain.LostFocus -= handler;
            paramFreq.LostFocus -= handler;
            paramQ.LostFocus -= handler;
            SliderGain.LostFocus -= handler;
            labelIndex.LostFocus -= handler;
        }

        public bool active {
            set {
                labelIndex.active = value;
            }
        }

        /// <summary>
        /// Focus passes through the placeholder and ends on the gain slider.
        /// </summary>
        public void ActiveEQ() {
            placeholder.Focus();
            SliderGain.Focus();
        }

        /// <summary>
        /// The value type argument is not used; focus ends on this control.
        /// </summary>
        public void ActiveEQ(lmUtility.EQValueType eqValueType) {
            placeholder.Focus();
            Focus();
        }

        /// <summary>
        /// Order matters: the value handlers are detached before the fields are loaded, so
        /// initialising them does not run EQValueChanged. Each Init receives the maximum index, the
        /// starting index, an index-to-text formatter and a text-to-index parser. The handlers are
        /// reattached only after the type selector is bound.
        /// </summary>
        public void BindingEQ(lmEQ.lmEQ eq) {
            EQ = eq;

            RemoveEvent();
            SliderGain.currIndex = eq.gainIndex;
            paramGain.Init(lmEQBaseData.maxGainIndex, eq.gainIndex, 
                lmUtility.lmUtility.EQGain2String, CalcGainIndexFromText);
            
            paramFreq.Init(lmEQBaseData.maxFreqIndex, eq.freqIndex, 
                lmUtility.lmUtility.EQFreq2String, CalcFreqIndexFromText);
            switch (eq.type) { 
                case lmEQType.Peaking:{
                    paramQ.Init(lmEQBaseData.maxQValueIndex, eq.QIndex, 
                        lmUtility.lmUtility.EQQ2String, CalcQIndexFromText);
                    break;
                    }
                default: {
                    paramQ.Init(lmEQBaseData.maxSValueIndex, eq.SIndex, 
                        lmUtility.lmUtility.EQS2String, CalcSIndexFromText);
                    break;
                    }
            }
            
            lmEQTypeSelect.BindingEQ(eq);

            RegisterEvent();

            labelIndex.EQIndex = eq.index;
        } 

        /// <summary>
        /// Returns -1 when the trimmed text does not parse as a float, using the current culture's
        /// number format.
        /// </summary>
        short CalcGainIndexFromText(string text) {
            string s = text.Trim();
            float f;
            if (float.TryParse(s, out f)) {
                return lmEQData.CalcGainIndex(f);
            }
            return -1;
        }

        short CalcFreqIndexFromText(string text) {
            string s = text.Trim().ToLower();
            float f;
            float factor = 1;
            // For "2k", IndexOf gives 1, so the text becomes "2" with factor 1000, giving
            // CalcFreqIndex(2000). For a bare "k", the index is 0, nothing is stripped, parsing
            // fails, and the result is -1.
            if (s.EndsWith(lmEQParam.Kilo)) {
                int index = s.IndexOf(lmEQParam.Kilo);
                if (index > 0) {
                    s = s.Remove(index);
                    factor = 1000f;
                }
            }
            if (float.TryParse(s, out f)) {
                return lmEQData.CalcFreqIndex(f*factor);
            }
            return -1;
        }

        short CalcQIndexFromText(string text) {
            string s = text.Trim().ToLower();
            float f;
            if (float.TryParse(s, out f)) {
                return lmEQData.CalcQIndex(f);
            }
            return -1;
        }

        short CalcSIndexFromText(string text) {
            string s = text.Trim().ToLower();
            float f;
            if (float.TryParse(s, out f)) {
                return lmEQData.CalcSIndex(f);
            }
            return -1;
        }

        void RegisterEvent() {
            paramGain.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);
            SliderGain.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);

            paramFreq.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);

            paramQ.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);
        }

        void RemoveEvent() {
            paramGain.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);
            SliderGain.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);

            paramFreq.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);
            paramQ.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);
        }

        /// <summary>
        /// Keeps the slider and the gain text field in step by pushing the sender's value into the
        /// other through initV. All three field values are then copied into EQ. The Q field's value
        /// always goes into currQValueIndex, whatever the filter type.
        /// </summary>
        void EQValueChanged(object sender, EventArgs e) {
            if (sender == this.SliderGain) {
                this.paramGain.initV = this.SliderGain.currIndex;
            }
            else if (sender == this.paramGain) {
                this.SliderGain.initV = (short)this.paramGain.v;
            }
            this.EQ.freqIndex = paramFreq.v;
            this.EQ.gainIndex = paramGain.v;
            this.EQ.currQValueIndex = paramQ.v;
            if (this.ValueChanged != null) {
                this.ValueChanged(this, new EQChangedEventArgs(this.EQ));
            }
        }

        public short freqIndex {
            get {
                return (short)paramFreq.v;
            }
            set {
                // The value is clamped to 0..maxFreqIndex before it reaches the field.
                value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxFreqIndex);
                paramFreq.initV = value;
            }
        }

        public short gainIndex {
            get {
                return (short)paramGain.v;
            }
            set {
                value = lmUtility.lmUtility.ConstrainValue(value, 0, lmEQBaseData.maxGainIndex);
                // The value is clamped and written to both the text field and the slider so they
                // show the same gain.
                paramGain.initV = value;
                SliderGain.currIndex = value;
            }
        }

        public short currQIndex {
            get {
                return (short)paramQ.v;
            }
            set {
                // No clamping here, unlike freqIndex and gainIndex.
                paramQ.initV = value;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);

            // The wheel is ignored until BindingEQ has supplied an EQ.
            if (EQ == null) {
                return;
            }

            HandledMouseEventArgs hme = e as HandledMouseEventArgs;
            if (hme != null) {
                // Marking the event handled stops it from also scrolling a parent.
                hme.Handled = true;
            }

            OnEQParamGotFocus(this, EventArgs.Empty);

            // Any positive delta steps gain up one index; zero or negative steps it down one.
            if (e.Delta > 0) {
                GainIncrease();
            }
            else {
                GainDecrease();
            }
        }

        /// <summary>
        /// Up and Down step gain and Left and Right step frequency. For these keys the base
        /// ProcessDialogKey is skipped, so they do not move focus between controls. Focus then
        /// returns to this control.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) {
            switch (keyData) {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right: {
                        if (keyData == Keys.Up) {
                            GainIncrease();
                        }
                        else if (keyData == Keys.Down) {
                            GainDecrease();
                        }
                        else if (keyData == Keys.Left) {
                            FreqDecrease();
                        }
                        else if (keyData == Keys.Right) {
                            FreqIncrease();
                        }
                        this.Focus();
                        return false;
                    }
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The steps stop at upperLimit and at 0, so repeated keys or wheel turns at a bound change
        /// nothing.
        /// </summary>
        void GainIncrease() {
            if (paramGain.v < paramGain.upperLimit) {
                paramGain.v += 1;
            }
        }

        void GainDecrease() {
            if (paramGain.v > 0) {
                paramGain.v -= 1;
            }
        }

        void FreqIncrease() {
            if (paramFreq.v < paramFreq.upperLimit) {
                paramFreq.v += 1;
            }
        }

        void FreqDecrease() {
            if (paramFreq.v > 0) {
                paramFreq.v -= 1;
            }
        }

        /// <summary>
        /// Designer property that shows or hides the band index label.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("是否显示索引标签")]
        public bool ShowIndexLabel {
            get {
                return labelIndex.Visible;
            }
            set {
                labelIndex.Visible = value;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.paramQ = new MParam();
            this.paramFreq = new MParam();
            this.paramGain = new MParam();
            this.labelIndex = new lmEQIndexLabel();
            this.SliderGain = new lmSliderGain();
            this.lmEQTypeSelect = new lmEQTypeSelect();
            this.placeholder = new MPlaceholder();
            this.SuspendLayout();
            // 
            // paramQ
            // 
            this.paramQ.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paramQ.BackColor = Color.FromArgb(228, 228, 228);
            this.paramQ.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paramQ.initV = 0;
            this.paramQ.Location = new Point(1, 207);
            this.paramQ.Name = "paramQ";
            this.paramQ.Size = new Size(66, 18);
            this.paramQ.TabIndex = 4;
            this.paramQ.upperLimit = 0;
            this.paramQ.v = 0;
            // 
            // paramFreq
            // 
            this.paramFreq.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paramFreq.BackColor = Color.FromArgb(228, 228, 228);
            this.paramFreq.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paramFreq.initV = 0;
            this.paramFreq.Location = new Point(1, 185);
            this.paramFreq.Name = "paramFreq";
            this.paramFreq.Size = new Size(66, 18);
            this.paramFreq.TabIndex = 3;
            this.paramFreq.upperLimit = 0;
            this.paramFreq.v = 0;
            // 
            // paramGain
            // 
            this.paramGain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paramGain.BackColor = Color.FromArgb(228, 228, 228);
            this.paramGain.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paramGain.initV = 0;
            this.paramGain.Location = new Point(1, 162);
            this.paramGain.Name = "paramGain";
            this.paramGain.Size = new Size(66, 18);
            this.paramGain.TabIndex = 2;
            this.paramGain.upperLimit = 0;
            this.paramGain.v = 0;
            // 
            // labelIndex
            // 
            this.labelIndex.active = false;
            this.labelIndex.EQIndex = 0;
            this.labelIndex.Location = new Point(4, 4);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new Size(19, 19);
            this.labelIndex.TabIndex = 6;
            // 
            // SliderGain
            // 
            this.SliderGain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.SliderGain.BackColor = Color.Transparent;
            this.SliderGain.currIndex = 0;
            this.SliderGain.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.SliderGain.ForeColor = Color.White;
            this.SliderGain.Location = new Point(25, 0);
            this.SliderGain.Name = "SliderGain";
            this.SliderGain.Orientation = Orientation.Vertical;
            this.SliderGain.Size = new Size(43, 158);
            this.SliderGain.TabIndex = 1;
            this.SliderGain.TabStop = false;
            this.SliderGain.Value = 0;
            // 
            // lmEQTypeSelect
            // 
            this.lmEQTypeSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lmEQTypeSelect.BackColor = Color.Transparent;
            this.lmEQTypeSelect.Location = new Point(0, 97);
            this.lmEQTypeSelect.Margin = new Padding(0);
            this.lmEQTypeSelect.Name = "lmEQTypeSelect";
            this.lmEQTypeSelect.Size = new Size(22, 57);
            this.lmEQTypeSelect.TabIndex = 5;
            this.lmEQTypeSelect.TabStop = false;
            this.lmEQTypeSelect.type = lmEQType.Peaking;
            // 
            // placeholder
            // 
            this.placeholder.BackColor = Color.FromArgb(35, 35, 35);
            this.placeholder.Location = new Point(0, 0);
            this.placeholder.Name = "placeholder";
            this.placeholder.Size = new Size(68, 16);
            this.placeholder.TabIndex = 0;
            this.placeholder.Text = "mPlaceholder1";
            // 
            // lmEQParam
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(35, 35, 35);
            this.Controls.Add(this.paramQ);
            this.Controls.Add(this.paramFreq);
            this.Controls.Add(this.paramGain);
            this.Controls.Add(this.labelIndex);
            this.Controls.Add(this.SliderGain);
            this.Controls.Add(this.lmEQTypeSelect);
            this.Controls.Add(this.placeholder);
            this.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "lmEQParam";
            this.Size = new Size(68, 230);
            this.Load += new EventHandler(this.lmEQParam_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
