using System;
using Control = System.Windows.Forms.Control;
using Color = System.Drawing.Color;
using ComponentModel = System.ComponentModel;
using ContentAlignment = System.Drawing.ContentAlignment;
using Font = System.Drawing.Font;
using GraphicsUnit = System.Drawing.GraphicsUnit;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using AnchorStyles = System.Windows.Forms.AnchorStyles;

namespace renbeRen.solvaTor
{
	partial class lmVolMgt
	{
		#region Fields (15) 

		private ComponentModel.IContainer components;

		public lmSliderVol sliderEffectLimit;
		public lmSliderVol sliderEffectStart;
		public lmSliderVol sliderMicLimit;
		public lmSliderVol sliderMicStart;
		public lmSliderVol sliderMusicLimit;
		public lmSliderVol sliderMusicStart;
		private renbeRen.solvaTor.Controls.lmPanelWithLabel panelVolume;
		private renbeRen.solvaTor.Controls.MLabel lblEffectMaxVolume;
		private renbeRen.solvaTor.Controls.MLabel lblEffectStartVolume;
		private renbeRen.solvaTor.Controls.MLabel lblMICMaxVolume;
		private renbeRen.solvaTor.Controls.MLabel lblMICStartVolume;
		private renbeRen.solvaTor.Controls.MLabel lblMusicMaxVolume;
		private renbeRen.solvaTor.Controls.MLabel lblMusicStartVolume;
		private renbeRen.solvaTor.Controls.MLabel labelVolumeManage;

		#endregion Fields 

		#region Methods (2) 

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

		/// <summary>
		/// The initialize component.
		/// </summary>
		void InitializeComponent()
		{
            this.panelVolume = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderEffectLimit = new renbeRen.solvaTor.lmSliderVol();
            this.sliderEffectStart = new renbeRen.solvaTor.lmSliderVol();
            this.sliderMicLimit = new renbeRen.solvaTor.lmSliderVol();
            this.sliderMicStart = new renbeRen.solvaTor.lmSliderVol();
            this.sliderMusicLimit = new renbeRen.solvaTor.lmSliderVol();
            this.sliderMusicStart = new renbeRen.solvaTor.lmSliderVol();
            this.labelVolumeManage = new renbeRen.solvaTor.Controls.MLabel();
            this.lblMusicStartVolume = new renbeRen.solvaTor.Controls.MLabel();
            this.lblMusicMaxVolume = new renbeRen.solvaTor.Controls.MLabel();
            this.lblMICStartVolume = new renbeRen.solvaTor.Controls.MLabel();
            this.lblMICMaxVolume = new renbeRen.solvaTor.Controls.MLabel();
            this.lblEffectStartVolume = new renbeRen.solvaTor.Controls.MLabel();
            this.lblEffectMaxVolume = new renbeRen.solvaTor.Controls.MLabel();
            this.panelVolume.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVolume
            // 
            this.panelVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.panelVolume.borderVisibleBottom = true;
            this.panelVolume.borderVisibleRight = true;
            this.panelVolume.Controls.Add(this.lblEffectMaxVolume);
            this.panelVolume.Controls.Add(this.lblEffectStartVolume);
            this.panelVolume.Controls.Add(this.lblMICMaxVolume);
            this.panelVolume.Controls.Add(this.lblMICStartVolume);
            this.panelVolume.Controls.Add(this.lblMusicMaxVolume);
            this.panelVolume.Controls.Add(this.lblMusicStartVolume);
            this.panelVolume.Controls.Add(this.labelVolumeManage);
            this.panelVolume.Controls.Add(this.sliderEffectLimit);
            this.panelVolume.Controls.Add(this.sliderEffectStart);
            this.panelVolume.Controls.Add(this.sliderMicLimit);
            this.panelVolume.Controls.Add(this.sliderMicStart);
            this.panelVolume.Controls.Add(this.sliderMusicLimit);
            this.panelVolume.Controls.Add(this.sliderMusicStart);
            this.panelVolume.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelVolume.isShowLabel = false;
            this.panelVolume.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelVolume.Location = new System.Drawing.Point(0, 0);
            this.panelVolume.Name = "panelVolume";
            this.panelVolume.Size = new System.Drawing.Size(506, 287);
            this.panelVolume.TabIndex = 1;
            this.panelVolume.Text = "Volume Management";
            // 
            // sliderEffectLimit
            // 
            this.sliderEffectLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEffectLimit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEffectLimit.initV = ((short)(0));
            this.sliderEffectLimit.Location = new System.Drawing.Point(146, 225);
            this.sliderEffectLimit.Name = "sliderEffectLimit";
            this.sliderEffectLimit.Size = new System.Drawing.Size(305, 18);
            this.sliderEffectLimit.TabIndex = 7;
            this.sliderEffectLimit.Value = ((short)(0));
            // 
            // sliderEffectStart
            // 
            this.sliderEffectStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderEffectStart.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEffectStart.initV = ((short)(0));
            this.sliderEffectStart.Location = new System.Drawing.Point(146, 193);
            this.sliderEffectStart.Name = "sliderEffectStart";
            this.sliderEffectStart.Size = new System.Drawing.Size(305, 18);
            this.sliderEffectStart.TabIndex = 6;
            this.sliderEffectStart.Value = ((short)(0));
            // 
            // sliderMicLimit
            // 
            this.sliderMicLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMicLimit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMicLimit.initV = ((short)(0));
            this.sliderMicLimit.Location = new System.Drawing.Point(146, 161);
            this.sliderMicLimit.Name = "sliderMicLimit";
            this.sliderMicLimit.Size = new System.Drawing.Size(305, 18);
            this.sliderMicLimit.TabIndex = 5;
            this.sliderMicLimit.Value = ((short)(0));
            // 
            // sliderMicStart
            // 
            this.sliderMicStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMicStart.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMicStart.initV = ((short)(0));
            this.sliderMicStart.Location = new System.Drawing.Point(146, 129);
            this.sliderMicStart.Name = "sliderMicStart";
            this.sliderMicStart.Size = new System.Drawing.Size(305, 18);
            this.sliderMicStart.TabIndex = 4;
            this.sliderMicStart.Value = ((short)(0));
            // 
            // sliderMusicLimit
            // 
            this.sliderMusicLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMusicLimit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMusicLimit.initV = ((short)(0));
            this.sliderMusicLimit.Location = new System.Drawing.Point(146, 97);
            this.sliderMusicLimit.Name = "sliderMusicLimit";
            this.sliderMusicLimit.Size = new System.Drawing.Size(305, 18);
            this.sliderMusicLimit.TabIndex = 3;
            this.sliderMusicLimit.Value = ((short)(0));
            // 
            // sliderMusicStart
            // 
            this.sliderMusicStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.sliderMusicStart.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMusicStart.initV = ((short)(0));
            this.sliderMusicStart.Location = new System.Drawing.Point(146, 65);
            this.sliderMusicStart.Name = "sliderMusicStart";
            this.sliderMusicStart.Size = new System.Drawing.Size(305, 18);
            this.sliderMusicStart.TabIndex = 2;
            this.sliderMusicStart.Value = ((short)(0));
            // 
            // labelVolumeManage
            // 
            this.labelVolumeManage.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelVolumeManage.BackColor = System.Drawing.Color.Transparent;
            this.labelVolumeManage.ForeColor = System.Drawing.Color.White;
            this.labelVolumeManage.Location = new System.Drawing.Point(189, 30);
            this.labelVolumeManage.Name = "labelVolumeManage";
            this.labelVolumeManage.Size = new System.Drawing.Size(128, 15);
            this.labelVolumeManage.TabIndex = 9;
            this.labelVolumeManage.Text = "Volume Management";
            // 
            // lblMusicStartVolume
            // 
            this.lblMusicStartVolume.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMusicStartVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblMusicStartVolume.ForeColor = System.Drawing.Color.White;
            this.lblMusicStartVolume.Location = new System.Drawing.Point(48, 67);
            this.lblMusicStartVolume.Name = "lblMusicStartVolume";
            this.lblMusicStartVolume.Size = new System.Drawing.Size(92, 15);
            this.lblMusicStartVolume.TabIndex = 9;
            this.lblMusicStartVolume.Text = "Music Start";
            // 
            // lblMusicMaxVolume
            // 
            this.lblMusicMaxVolume.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMusicMaxVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblMusicMaxVolume.ForeColor = System.Drawing.Color.White;
            this.lblMusicMaxVolume.Location = new System.Drawing.Point(48, 99);
            this.lblMusicMaxVolume.Name = "lblMusicMaxVolume";
            this.lblMusicMaxVolume.Size = new System.Drawing.Size(92, 15);
            this.lblMusicMaxVolume.TabIndex = 9;
            this.lblMusicMaxVolume.Text = "Music Limit";
            // 
            // lblMICStartVolume
            // 
            this.lblMICStartVolume.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMICStartVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblMICStartVolume.ForeColor = System.Drawing.Color.White;
            this.lblMICStartVolume.Location = new System.Drawing.Point(48, 131);
            this.lblMICStartVolume.Name = "lblMICStartVolume";
            this.lblMICStartVolume.Size = new System.Drawing.Size(92, 15);
            this.lblMICStartVolume.TabIndex = 9;
            this.lblMICStartVolume.Text = "MIC Start";
            // 
            // lblMICMaxVolume
            // 
            this.lblMICMaxVolume.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMICMaxVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblMICMaxVolume.ForeColor = System.Drawing.Color.White;
            this.lblMICMaxVolume.Location = new System.Drawing.Point(48, 163);
            this.lblMICMaxVolume.Name = "lblMICMaxVolume";
            this.lblMICMaxVolume.Size = new System.Drawing.Size(92, 15);
            this.lblMICMaxVolume.TabIndex = 9;
            this.lblMICMaxVolume.Text = "MIC Limit";
            // 
            // lblEffectStartVolume
            // 
            this.lblEffectStartVolume.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEffectStartVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblEffectStartVolume.ForeColor = System.Drawing.Color.White;
            this.lblEffectStartVolume.Location = new System.Drawing.Point(48, 195);
            this.lblEffectStartVolume.Name = "lblEffectStartVolume";
            this.lblEffectStartVolume.Size = new System.Drawing.Size(92, 15);
            this.lblEffectStartVolume.TabIndex = 9;
            this.lblEffectStartVolume.Text = "Effect Start";
            // 
            // lblEffectMaxVolume
            // 
            this.lblEffectMaxVolume.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEffectMaxVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblEffectMaxVolume.ForeColor = System.Drawing.Color.White;
            this.lblEffectMaxVolume.Location = new System.Drawing.Point(48, 227);
            this.lblEffectMaxVolume.Name = "lblEffectMaxVolume";
            this.lblEffectMaxVolume.Size = new System.Drawing.Size(92, 15);
            this.lblEffectMaxVolume.TabIndex = 9;
            this.lblEffectMaxVolume.Text = "Effect Limit";
            // 
            // lmVolMgt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelVolume);
            this.Name = "lmVolMgt";
            this.Size = new System.Drawing.Size(506, 287);
            this.Load += new System.EventHandler(this.lmVolMgt_Load);
            this.panelVolume.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion Methods 
	}
}
