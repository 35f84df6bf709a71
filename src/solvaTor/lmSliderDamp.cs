/*
 * A damping control that pairs a slider with a text box. Any slider change first refreshes the
 * text and then raises ValueChanged, passing the slider's short value to handlers added through
 * RegisterEventHandler. Positive values are shown negated. Zero or below shows the Off label. The
 * slider is initialized again on load, once the designer values are in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;
using lmCore;
using lmUtility;

namespace renbeRen.solvaTor
{
    public class lmSliderDamp : UserControl
    {
        /// <summary>
        /// Private delegate field, so outside code can only subscribe or unsubscribe through
        /// RegisterEventHandler and RemoveEventHandler.
        /// </summary>
        private EventHandler ValueChanged;

        private IContainer components;

        protected ROTextBox textBox;
        protected MHSlider slider;
        public lmSliderDamp()
        {
            InitializeComponent();
            slider.ValueChanged += slider_ValueChanged;
        }

        private void slider_ValueChanged(object sender, EventArgs e) {
            // The text is updated before handlers run, so a handler that reads the text box
            // already sees the new value.
            UpdateUI();

            OnValueChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Init();
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveEventHandler(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new lmSliderValueEventArgs(currIndex));
            }
        }

        protected virtual void Init()
        {
            // Runs from OnLoad after the designer has set v to 0, and passes the slider's current
            // value back into Init.
            slider.Init(10, slider.v);
        }

        protected virtual void UpdateUI()
        {
            // For example, v = 25 shows "-25", while v = 0 shows the Off label.
            if (slider.v > 0) {
                textBox.Text = (-slider.v).ToString();
            }
            else {
                textBox.Text = ParamLabelHelper.Off;
            }
        }

        public short currIndex
        {
            get { return slider.v; }
            set
            {
                // The setter writes the slider directly and then refreshes the text itself.
                slider.v = value;
                UpdateUI();
            }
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
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.slider = new renbeRen.solvaTor.Controls.MHSlider();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.textBox.Location = new System.Drawing.Point(159, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 7;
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
            this.slider.TabIndex = 20;
            this.slider.thumbCenterY = 5;
            this.slider.thumbDisabled = Resources.slider_thumb_btn_disabled;
            this.slider.ThumbEndX = 136;
            this.slider.thumbHeight = 10;
            this.slider.thumbHover = Resources.slider_thumb_btn_hover;
            this.slider.thumbNormal = Resources.slider_thumb_btn_normal;
            this.slider.thumbPressed = Resources.slider_thumb_btn_pressed;
            this.slider.thumbStartX = 10;
            this.slider.thumbWidth = 18;
            this.slider.initUpperLimit = 100;
            this.slider.v = 0;
            // 
            // lmSliderDamp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.slider);
            this.Controls.Add(this.textBox);
            this.Name = "lmSliderDamp";
            this.Size = new System.Drawing.Size(225, 18);
            this.ResumeLayout(false);

        }
    }
}
