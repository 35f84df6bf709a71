/*
 * Hosts the music dynamic-EQ module's bands as a row of lmEQParam columns placed beside a caption
 * column, and ties them to the shared EQ graph. The constructor builds the designer controls, runs
 * the base Init with the graph, then records the module's index. InitUIFromData refreshes the band
 * data from the module. Only while the page is active does it also bind the graph to the module
 * and select the active band.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

namespace renbeRen
{
    /// <summary>
    /// The music dynamic-EQ bands (modules.musicDEQ). FormMain keeps a page for it, but no page
    /// item opens it.
    /// </summary>
    public class FormMusicDEQ : lmFormBase
    {
        /// <summary>
        /// The shared module instance, so values loaded into it appear here.
        /// </summary>
        public lmMusicDEQModule musicDEQModule = lmModules.GetInstance().musicDEQ;

        public FormMusicDEQ(lmEQPanel panel)
        {
            InitializeComponent();

            this.Init(panel);

            this._currModuleIndex = musicDEQModule.ModuleIndex;
        }

        protected override void InitEQs()
        {
            this.EQNum = this.musicDEQModule.EQCount;
            this.EQs = this.musicDEQModule.EQs;
        }

        protected override void InitEQParams()
        {
            // One band column per band right of the caption column, with a 6 px gap.
            this.EQParams = new lmEQParam[this.EQNum];
            for (int i = 0; i < this.EQNum; i++)
            {
                this.EQParams[i] = new lmEQParam();
                // Example: with the caption column at x = 14 and 65 px wide, band i starts at 79 +
                // i × (column width + 6).
                this.EQParams[i].Location = new Point(
                    this.lmEQParamLabel.Location.X + this.lmEQParamLabel.Width + i * (this.EQParams[i].Width + 6),
                    this.lmEQParamLabel.Location.Y);
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].TabIndex = 1;
            }
            this.panelEQs.Controls.AddRange(this.EQParams);
            base.InitEQParams();
        }

        public override void InitUIFromData()
        {
            this.InitEQs();
            // Calls the base implementation directly, so this class's override does not build a
            // new set of columns.
            base.InitEQParams();
            this.ActiveEQParam(this.musicDEQModule.currEQIndex);
            // The band columns are disabled while the module is bypassed.
            this.panelEQs.Enabled = !this.musicDEQModule.isPass;
            if (this.isActive)
            {
                // The graph is shared between pages, so it is rebound only when this page is the
                // one shown.
                this.EQPanel.BindingDEQModule(this.musicDEQModule);
                this.EQPanel.ActiveEQ(this.activeEQIndex);
            }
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

        protected override void OnLoad(EventArgs e)
        {
            // Texts are loaded before base.OnLoad raises the Load event.
            this.LoadLanguage();
            base.OnLoad(e);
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
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.borderVisibleRight = true;
            this.panelEQs.Controls.Add(this.labelEQBand);
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.isShowLabel = false;
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(9, 0);
            this.panelEQs.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(752, 263);
            this.panelEQs.TabIndex = 0;
            this.panelEQs.Text = "动态EQ";
            // 
            // labelEQBand
            // 
            this.labelEQBand.alignment = System.Drawing.ContentAlignment.TopLeft;
            this.labelEQBand.BackColor = System.Drawing.Color.Transparent;
            this.labelEQBand.ForeColor = System.Drawing.Color.White;
            this.labelEQBand.Location = new System.Drawing.Point(12, 13);
            this.labelEQBand.Name = "labelEQBand";
            this.labelEQBand.Size = new System.Drawing.Size(90, 15);
            this.labelEQBand.TabIndex = 1;
            this.labelEQBand.Text = "Dynamic EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmEQParamLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmEQParamLabel.ForeColor = System.Drawing.Color.White;
            this.lmEQParamLabel.Location = new System.Drawing.Point(14, 30);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(65, 230);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // FormMusicDEQ
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.ClientSize = new System.Drawing.Size(1252, 272);
            this.Controls.Add(this.panelEQs);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMusicDEQ";
            this.Text = "FormMusicDEQ";
            this.panelEQs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private lmPanelWithLabel panelEQs;
        private MLabel labelEQBand;
        private lmEQParamLabel lmEQParamLabel;
    }
}
