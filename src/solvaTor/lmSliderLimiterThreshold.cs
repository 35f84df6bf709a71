using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The limiter threshold slider: an lmSliderIndex with a unit caption to the right of the
    /// readout.
    /// </summary>
    public class lmSliderLimiterThreshold : lmSliderIndex
    {
        private Label labelUnit;

        public lmSliderLimiterThreshold()
        {
            this.labelUnit = new Label();
            this.labelUnit.AutoSize = true;
            this.labelUnit.BackColor = Color.Transparent;
            this.labelUnit.ForeColor = Color.White;
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Text = "";
            this.Controls.Add(this.labelUnit);
            this.Relayout();
        }

        /// <summary>
        /// Sets the unit text shown after the readout, for example "dBu".
        /// </summary>
        public void SetLabel(string unit)
        {
            this.labelUnit.Text = unit;
        }

        protected override void Relayout()
        {
            base.Relayout();
            if (this.labelUnit != null)
            {
                this.labelUnit.Location = new Point(this.textBox.Right + 2, this.textBox.Top + 1);
            }
        }
    }
}
