/*
 * Combines a slider, a read-only readout and a phase toggle into one control that holds an integer
 * level and a boolean phase. The slider works in step units, while the control stores the level
 * itself. Slider moves are multiplied by step to give the level, and level writes are divided by
 * step to give a slider position. Both paths update the readout and raise the level event only
 * when the stored level actually differs. Listeners attach through the Register and Remove
 * methods, because the two delegates are private fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// A level slider with a phase (polarity) toggle. The slider moves in steps of `step`, so a
    /// notch or click changes the level by step; the readout shows the level. Level changes raise
    /// lmSliderValueEventArgs and phase changes lmPhaseValueEventArgs, with this control as
    /// sender.
    /// </summary>
    public class lmSliderPNP : UserControl
    {
        private const short MaxValue = 100;

        /// <summary>
        /// These are private delegate fields, not events, so outside code reaches them only through
        /// the Register and Remove methods; a null field means no listeners.
        /// </summary>
        private EventHandler SliderValueChanged;
        private EventHandler PhaseValueChanged;

        private IContainer components;
        private ROTextBox textBox;
        private MHSlider slider;
        private CheckBox checkPhase;

        private short _value;
        /// <summary>
        /// Once set through step it is never below 1, so the divisions by it cannot divide by zero.
        /// </summary>
        private short _step = 1;

        public lmSliderPNP()
        {
            InitializeComponent();
            this.Relayout();
            this.UpdatePhaseUI();
            // Handlers are attached only after InitializeComponent, so the designer's slider.v = 0
            // and the initial check state raise no events; UpdatePhaseUI runs first so the toggle
            // starts in its unset colour.
            this.slider.ValueChanged += this.slider_ValueChanged;
            this.checkPhase.CheckedChanged += this.checkPhase_CheckedChanged;
        }

        public void RegisterSliderValueChangedHandler(EventHandler handler)
        {
            this.SliderValueChanged += handler;
        }

        public void RemoveSliderValueChangedHandler(EventHandler handler)
        {
            this.SliderValueChanged -= handler;
        }

        public void RegisterPhaseValueChangedHandler(EventHandler handler)
        {
            this.PhaseValueChanged += handler;
        }

        public void RemovePhaseValueChangedHandler(EventHandler handler)
        {
            this.PhaseValueChanged -= handler;
        }

        /// <summary>
        /// The level, 0..100. Setting it moves the slider to the nearest step below and raises
        /// the value event only when the level changes.
        /// </summary>
        public short value
        {
            get { return this._value; }
            set
            {
                value = lmUtility.lmUtility.ConstrainValue(value, 0, MaxValue);
                // Integer division truncates: with step 5, a level of 37 puts the slider at
                // position 7, which reads back as 35, while _value still stores 37.
                this.slider.initV = (short)(value / this._step);
                if (this._value != value)
                {
                    this._value = value;
                    this.UpdateUI();
                    this.OnSliderValueChanged();
                }
            }
        }

        /// <summary>
        /// The level change of one notch or click. The level itself is kept.
        /// </summary>
        public short step
        {
            get { return this._step; }
            set
            {
                // Zero or negative input falls back to 1.
                this._step = value > 0 ? value : (short)1;
                // Rescales the slider to MaxValue / step positions from the unchanged level; with
                // step 30 the top position is 3, so the highest level reachable by sliding is 90.
                this.slider.Init((short)(MaxValue / this._step), (short)(this._value / this._step));
            }
        }

        /// <summary>
        /// The toggle's state; a change raises the phase event.
        /// </summary>
        public bool phase
        {
            get { return this.checkPhase.Checked; }
            set { this.checkPhase.Checked = value; }
        }

        public Image background
        {
            get { return this.slider.background; }
            set { this.slider.background = value; }
        }

        public Image backgroundDisabled
        {
            get { return this.slider.backgroundDisabled; }
            set { this.slider.backgroundDisabled = value; }
        }

        public Image backgroundNormal
        {
            get { return this.slider.backgroundNormal; }
            set { this.slider.backgroundNormal = value; }
        }

        public int ThumbEndX
        {
            get { return this.slider.ThumbEndX; }
            set { this.slider.ThumbEndX = value; }
        }

        private void slider_ValueChanged(object sender, EventArgs e)
        {
            // Converts the slider position back to a level, e.g. position 7 with step 5 gives 35;
            // the comparison drops repeats so listeners see each level only once.
            short v = (short)(this.slider.v * this._step);
            if (v != this._value)
            {
                this._value = v;
                this.UpdateUI();
                this.OnSliderValueChanged();
            }
        }

        private void checkPhase_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePhaseUI();
            if (this.PhaseValueChanged != null)
            {
                this.PhaseValueChanged(this, new lmPhaseValueEventArgs(this.checkPhase.Checked));
            }
        }

        private void OnSliderValueChanged()
        {
            if (this.SliderValueChanged != null)
            {
                this.SliderValueChanged(this, new lmSliderValueEventArgs(this._value));
            }
        }

        /// <summary>
        /// The toggle is filled with the theme colour while phase is set.
        /// </summary>
        private void UpdatePhaseUI()
        {
            // The unset colour matches the control's own background.
            this.checkPhase.BackColor = this.checkPhase.Checked ? SkinManager.CurrentSkin.ThemeColor : System.Drawing.Color.FromArgb(35, 35, 35);
        }

        private void UpdateUI()
        {
            // Shows the stored level, which may not be a multiple of step when it was written
            // through value.
            this.textBox.Text = this._value.ToString();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        /// <summary>
        /// The toggle sits at the right edge, the readout before it and the slider fills the rest.
        /// </summary>
        private void Relayout()
        {
            // Returns early while checkPhase is still null, since OnResize can run before
            // InitializeComponent has created the children.
            if (this.checkPhase == null)
            {
                return;
            }
            // At the default 225-pixel width, the toggle sits at 225 - 28 - 2 = 195, the readout
            // at 195 - 4 - 32 = 159, and the slider is 159 - 6 - 0 = 153 wide, matching the
            // designer positions.
            this.checkPhase.Left = this.ClientSize.Width - this.checkPhase.Width - 2;
            this.textBox.Left = this.checkPhase.Left - 4 - this.textBox.Width;
            this.slider.Width = Math.Max(0, this.textBox.Left - 6 - this.slider.Left);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The slider maximum of 100 set here is replaced whenever the step setter calls Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.slider = new renbeRen.solvaTor.Controls.MHSlider();
            this.checkPhase = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.textBox.Location = new System.Drawing.Point(159, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 2;
            this.textBox.Text = "0";
            // 
            // slider
            // 
            this.slider.BackColor = System.Drawing.Color.Transparent;
            this.slider.background = Resources.effect_slider_background;
            this.slider.backgroundDisabled = Resources.effect_slider_background_disabled;
            this.slider.backgroundNormal = Resources.effect_slider_background_normal;
            this.slider.backLeftTop = new System.Drawing.Point(3, 3);
            this.slider.Location = new System.Drawing.Point(0, 4);
            this.slider.maximum = 100;
            this.slider.Name = "slider";
            this.slider.Size = new System.Drawing.Size(153, 10);
            this.slider.TabIndex = 1;
            this.slider.thumbCenterY = 5;
            this.slider.thumbDisabled = Resources.slider_thumb_btn_disabled;
            this.slider.ThumbEndX = 136;
            this.slider.thumbHeight = 10;
            this.slider.thumbHover = Resources.slider_thumb_btn_hover;
            this.slider.thumbNormal = Resources.slider_thumb_btn_normal;
            this.slider.thumbPressed = Resources.slider_thumb_btn_pressed;
            this.slider.thumbStartX = 10;
            this.slider.thumbWidth = 18;
            this.slider.v = 0;
            // 
            // checkPhase
            // 
            this.checkPhase.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkPhase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkPhase.FlatAppearance.BorderSize = 1;
            this.checkPhase.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkPhase.ForeColor = System.Drawing.Color.White;
            this.checkPhase.Location = new System.Drawing.Point(195, 1);
            this.checkPhase.Name = "checkPhase";
            this.checkPhase.Size = new System.Drawing.Size(28, 16);
            this.checkPhase.TabIndex = 3;
            this.checkPhase.Text = "Ø";
            this.checkPhase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkPhase.UseVisualStyleBackColor = false;
            // 
            // lmSliderPNP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.slider);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.checkPhase);
            this.Name = "lmSliderPNP";
            this.Size = new System.Drawing.Size(225, 18);
            this.ResumeLayout(false);

        }
    }
}
