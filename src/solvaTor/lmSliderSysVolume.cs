/*
 * Shows a vertical volume slider capped at 100, with a read-only text box above it that shows the
 * slider's current value. Load subscribes to the slider's ValueChanged and calls the handler once,
 * so the text matches the starting value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;
using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor
{
    public class lmSliderSysVolume : UserControl
    {
        const int minVolume = 0;
        const int maxVolume = 100;

        private IContainer components;
        protected ROTextBox textBox;
        public MVSlider lmVolumeSlider;

        public lmSliderSysVolume()
        {
            InitializeComponent();
        }

        private void lmSliderSysVolume_Load(object sender, EventArgs e)
        {
            lmVolumeSlider.maximum = maxVolume; 

            lmVolumeSlider.ValueChanged += lmVolumeSlider_ValueChanged;
            lmVolumeSlider_ValueChanged(this.lmVolumeSlider, EventArgs.Empty);
        }

        private void lmVolumeSlider_ValueChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Update makes the text box repaint at once instead of waiting for the next paint message.
        /// </summary>
        public void UpdateDisplay()
        {
            textBox.Text = lmVolumeSlider.v.ToString();
            textBox.Update();
        }

        /// <summary>
        /// These setters refresh the text themselves, so the display is right even before Load
        /// subscribes to ValueChanged.
        /// </summary>
        public short  Value
        {
            get { return lmVolumeSlider.v; }
            set
            {
                lmVolumeSlider.v = value;
                UpdateDisplay();
            }
        }

        /// <summary>
        /// The getter returns the live value, not the initial value that the setter writes.
        /// </summary>
        public short initV
        {
            get { return lmVolumeSlider.v; }
            set
            {
                lmVolumeSlider.initV = value;
                UpdateDisplay();
            }
        }

        public short initUpperLimit
        {
            set { lmVolumeSlider.initUpperLimit = value; }
        }

        public short upperLimit
        {
            set { lmVolumeSlider.upperLimit = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            textBox = new ROTextBox();
            lmVolumeSlider = new MVSlider();
            SuspendLayout();

            textBox.BackColor = Color.FromArgb(228, 228, 228);
            textBox.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            textBox.Location = new Point(0, 0);
            textBox.Name = "textBox";
            textBox.Size = new Size(28, 16);
            textBox.TabIndex = 10;
            textBox.Text = "0";

            lmVolumeSlider.BackColor = Color.FromArgb(35, 35, 35);
            lmVolumeSlider.background1 = Resources.vertical_slider_back_1;
            lmVolumeSlider.background2 = Resources.vertical_slider_back_2;
            lmVolumeSlider.backLeftTop = new Point(4, 3);
            lmVolumeSlider.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lmVolumeSlider.Location = new Point(5, 22);
            lmVolumeSlider.maximum = maxVolume;
            lmVolumeSlider.Name = "lmVolumeSlider";
            lmVolumeSlider.Size = new Size(18, 188);
            lmVolumeSlider.TabIndex = 13;
            lmVolumeSlider.Text = "mvSlider1";
            lmVolumeSlider.thumbCenterX = 8;
            lmVolumeSlider.thumbDisabled = Resources.slider_thumb_btn_disabled;
            lmVolumeSlider.ThumbEndY = 180;
            lmVolumeSlider.thumbHeight = 9;
            lmVolumeSlider.thumbHover = Resources.slider_thumb_btn_hover;
            lmVolumeSlider.thumbNormal = Resources.slider_thumb_btn_normal;
            lmVolumeSlider.thumbPressed = Resources.slider_thumb_btn_pressed;
            lmVolumeSlider.thumbStartY = 5;
            lmVolumeSlider.thumbWidth = 18;
            lmVolumeSlider.v = 0;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(35, 35, 35);
            Controls.Add(lmVolumeSlider);
            Controls.Add(textBox);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Name = "lmSliderSysVolume";
            Size = new Size(28, 212);
            Load += lmSliderSysVolume_Load;
            ResumeLayout(false);
        }
    }
}
