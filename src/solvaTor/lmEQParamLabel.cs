/*
 * A fixed column of white caption labels for DEQ work mode, filter type, gain, frequency and Q.
 * Only the DEQ work mode caption can be toggled, and it starts hidden.
 */
namespace renbeRen.solvaTor {
    using renbeRen.solvaTor.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class lmEQParamLabel : UserControl {
        private IContainer components;
        private MLabel labelDEQWorkMode;
        private MLabel labelFilterType;
        private MLabel labelGain;
        private MLabel labelFreq;
        private MLabel labelQ;

        public lmEQParamLabel() {
            this.InitializeComponent();
            // Hides the DEQ caption after InitializeComponent, matching the DefaultValue(false)
            // below.
            this.isShowDEQWorkMode = false;
        }
        /// <summary>
        /// Reads and writes the caption's Visible flag directly.
        /// </summary>
        [DefaultValue(false)]
        public bool isShowDEQWorkMode {
            get {
                return labelDEQWorkMode.Visible;
            }
            set {
                labelDEQWorkMode.Visible = value;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelQ = new MLabel();
            this.labelFreq = new MLabel();
            this.labelGain = new MLabel();
            this.labelFilterType = new MLabel();
            this.labelDEQWorkMode = new MLabel();
            this.SuspendLayout();
            // 
            // labelQ
            // 
            this.labelQ.alignment = ContentAlignment.TopRight;
            this.labelQ.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelQ.BackColor = Color.Transparent;
            this.labelQ.ForeColor = Color.White;
            this.labelQ.Location = new Point(4, 159);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new Size(53, 15);
            this.labelQ.TabIndex = 4;
            this.labelQ.Text = "Q";
            // 
            // labelFreq
            // 
            this.labelFreq.alignment = ContentAlignment.TopLeft;
            this.labelFreq.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelFreq.BackColor = Color.Transparent;
            this.labelFreq.ForeColor = Color.White;
            this.labelFreq.Location = new Point(3, 137);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new Size(56, 15);
            this.labelFreq.TabIndex = 3;
            this.labelFreq.Text = "Freq(Hz)";
            // 
            // labelGain
            // 
            this.labelGain.alignment = ContentAlignment.TopLeft;
            this.labelGain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelGain.BackColor = Color.Transparent;
            this.labelGain.ForeColor = Color.White;
            this.labelGain.Location = new Point(3, 115);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new Size(56, 15);
            this.labelGain.TabIndex = 2;
            this.labelGain.Text = "Gain(dB)";
            // 
            // labelFilterType
            // 
            this.labelFilterType.alignment = ContentAlignment.TopLeft;
            this.labelFilterType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelFilterType.BackColor = Color.Transparent;
            this.labelFilterType.ForeColor = Color.White;
            this.labelFilterType.Location = new Point(4, 61);
            this.labelFilterType.Name = "labelFilterType";
            this.labelFilterType.Size = new Size(48, 30);
            this.labelFilterType.TabIndex = 1;
            this.labelFilterType.Text = "Filter Type";
            // 
            // labelDEQWorkMode
            // 
            this.labelDEQWorkMode.alignment = ContentAlignment.TopLeft;
            this.labelDEQWorkMode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelDEQWorkMode.BackColor = Color.Transparent;
            this.labelDEQWorkMode.ForeColor = Color.White;
            this.labelDEQWorkMode.Location = new Point(4, 8);
            this.labelDEQWorkMode.Name = "labelDEQWorkMode";
            this.labelDEQWorkMode.Size = new Size(36, 45);
            this.labelDEQWorkMode.TabIndex = 1;
            this.labelDEQWorkMode.Text = "DEQ work mode";
            // 
            // lmEQParamLabel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(35, 35, 35);
            this.Controls.Add(this.labelQ);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.labelGain);
            this.Controls.Add(this.labelFilterType);
            this.Controls.Add(this.labelDEQWorkMode);
            this.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.White;
            this.Name = "lmEQParamLabel";
            this.Size = new Size(60, 179);
            this.ResumeLayout(false);
        }
    }
}
