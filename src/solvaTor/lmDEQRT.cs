using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// RT control. Show RT label and slider, textbox with label on the left.
    /// Changing slider will update textbox.
    /// </summary>
    public class lmDEQRT : lmDEQSlider
    {
        /// <summary>
        /// The slider position is an index into this shared table; the textbox shows the entry at
        /// that index.
        /// </summary>
        private static int[] values = lmUtility.lmUtility.lmRTValues;

        public lmDEQRT()
        {
            this.textBox.Anchor = AnchorStyles.Top;
        }

        //  inherited abstract functions in lmDEQSlider

        /// <summary>
        /// Overrided abstract function. Init slider and textbox value
        /// </summary>
        protected override void Init()
        {
            lmHSlider.Minimum = 0;
            // The maximum is the last index, so every slider position maps to an entry. An empty
            // table makes values[0] below throw.
            lmHSlider.Maximum = values.Length - 1;
            // default 0s
            lmHSlider.Value = lmHSlider.Minimum;
            textBox.Text = values[0].ToString();
        }

        /// <summary>
        /// Overriden abstract function. Update textBox value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            textBox.Text = values[this.lmHSlider.Value].ToString();
            textBox.Update();
            // Reports with this control as sender, not the slider.
            base.lmHSlider_ValueChanged(this, EventArgs.Empty);
        }

        //  overrided functions

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        private void Relayout()
        {
            Point old_location = this.textBox.Location;
            // Keeps the textbox 20 px from the right edge. With width 200 and textbox width 50, X
            // becomes 130.
            old_location.X = this.ClientRectangle.Width - textBox.Width - 20;
            this.textBox.Location = old_location;
        }
    }
}
