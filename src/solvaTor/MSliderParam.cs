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
    /// A slider and an editable value box that show the same index. The box shows the index
    /// through the label function and reads typed text through the parse function. An edit in
    /// either part moves the other and raises ValueChanged once, with lmSliderValueEventArgs and
    /// this control as sender.
    /// </summary>
    public class MSliderParam : UserControl
    {
        public event EventHandler<EventArgs> ValueChanged;
        /// <summary>
        /// Raised when the slider or the box takes focus.
        /// </summary>
        public event EventHandler ParamGotFocused;

        private IContainer components;
        private MHSlider slider;
        private MParam param;

        public MSliderParam()
        {
            InitializeComponent();
            this.Relayout();
            this.slider.ValueChanged += this.slider_ValueChanged;
            this.param.ValueChanged += this.param_ValueChanged;
            this.slider.GotFocus += this.part_GotFocus;
            this.param.ParamGotFocused += this.part_GotFocus;
        }

        /// <summary>
        /// Sets the range 0..max, the formatting and parsing of the box and the value, without
        /// raising ValueChanged.
        /// </summary>
        public void Init(short max, int value, Func<short, string> label, Func<string, short> parse)
        {
            this.slider.Init(max, (short)value);
            this.param.Init(max, value, label, parse);
        }

        /// <summary>
        /// Raises ValueChanged only when the value changes. It is capped at the range.
        /// </summary>
        public int v
        {
            get { return this.param.v; }
            set
            {
                this.slider.initV = (short)Math.Max(0, value);
                int nv = this.slider.v;
                if (nv != this.param.v)
                {
                    this.param.initV = nv;
                    this.OnValueChanged();
                }
            }
        }

        /// <summary>
        /// True while the slider or the box has focus; setting it gives the slider focus.
        /// </summary>
        public new bool Focused
        {
            get { return this.slider.Focused || this.param.ContainsFocus; }
            set
            {
                if (value && !this.Focused)
                {
                    this.slider.Focus();
                }
            }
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
            this.param.initV = this.slider.v;
            this.OnValueChanged();
        }

        private void param_ValueChanged(object sender, EventArgs e)
        {
            this.slider.initV = (short)this.param.v;
            this.OnValueChanged();
        }

        private void part_GotFocus(object sender, EventArgs e)
        {
            if (this.ParamGotFocused != null)
            {
                this.ParamGotFocused(this, EventArgs.Empty);
            }
        }

        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new lmSliderValueEventArgs(this.param.v));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        /// <summary>
        /// The box keeps its width at the right edge and the slider fills the room to its left.
        /// </summary>
        private void Relayout()
        {
            if (this.param == null)
            {
                return;
            }
            this.param.Left = this.ClientSize.Width - this.param.Width;
            this.slider.Width = Math.Max(0, this.param.Left - 6 - this.slider.Left);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.slider = new renbeRen.solvaTor.Controls.MHSlider();
            this.param = new renbeRen.solvaTor.Controls.MParam();
            this.SuspendLayout();
            // 
            // slider
            // 
            this.slider.BackColor = System.Drawing.Color.Transparent;
            this.slider.background = Resources.effect_slider_background;
            this.slider.backgroundDisabled = Resources.effect_slider_background_disabled;
            this.slider.backgroundNormal = Resources.effect_slider_background_normal;
            this.slider.backLeftTop = new System.Drawing.Point(3, 3);
            this.slider.Location = new System.Drawing.Point(0, 5);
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
            // param
            // 
            this.param.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.param.Location = new System.Drawing.Point(159, 1);
            this.param.Name = "param";
            this.param.Size = new System.Drawing.Size(66, 18);
            this.param.TabIndex = 2;
            // 
            // MSliderParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.slider);
            this.Controls.Add(this.param);
            this.Name = "MSliderParam";
            this.Size = new System.Drawing.Size(225, 20);
            this.ResumeLayout(false);

        }
    }
}
