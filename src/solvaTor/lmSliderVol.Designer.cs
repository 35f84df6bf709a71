using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
	public partial class lmSliderVol
	{
		#region Component Designer generated code

			/// <summary>
        /// The initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.slider = new renbeRen.solvaTor.Controls.MHSlider();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.textBox.Location = new System.Drawing.Point(270, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(28, 16);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "0";
            // 
            // slider
            // 
            this.slider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slider.BackColor = System.Drawing.Color.Transparent;
            this.slider.background = renbeRen.Properties.Resources.system_slider_background;
            this.slider.backgroundDisabled = renbeRen.Properties.Resources.system_slider_background_disabled;
            this.slider.backgroundNormal = renbeRen.Properties.Resources.system_slider_background_normal;
            this.slider.backLeftTop = new System.Drawing.Point(3, 3);
            this.slider.initUpperLimit = ((short)(100));
            this.slider.Location = new System.Drawing.Point(0, 4);
            this.slider.maximum = ((short)(100));
            this.slider.Name = "slider";
            this.slider.Size = new System.Drawing.Size(251, 10);
            this.slider.TabIndex = 18;
            this.slider.thumbCenterY = 5;
            this.slider.thumbDisabled = renbeRen.Properties.Resources.slider_thumb_btn_disabled;
            this.slider.ThumbEndX = 241;
            this.slider.thumbHeight = 10;
            this.slider.thumbHover = renbeRen.Properties.Resources.slider_thumb_btn_hover;
            this.slider.thumbNormal = renbeRen.Properties.Resources.slider_thumb_btn_normal;
            this.slider.thumbPressed = renbeRen.Properties.Resources.slider_thumb_btn_pressed;
            this.slider.thumbStartX = 10;
            this.slider.thumbWidth = 18;
            this.slider.v = ((short)(0));
            // 
            // lmSliderVol
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.slider);
            this.Controls.Add(this.textBox);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmSliderVol";
            this.Size = new System.Drawing.Size(305, 18);
            this.Load += new System.EventHandler(this.lmSliderVol_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields (3) 

        private System.ComponentModel.IContainer components;
        private renbeRen.solvaTor.Controls.ROTextBox textBox;
        private renbeRen.solvaTor.Controls.MHSlider slider;

        #endregion Fields 

        #region Methods (1) 

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">The disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion Methods 
	}
}
