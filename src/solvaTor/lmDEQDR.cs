using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.Properties;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// DR control. Show DR label and slider, textbox with label on the left.
    /// Changing slider will update textbox.
    /// Values under 12 are shown with one decimal place.
    /// </summary>
    public class lmDEQDR : lmDEQSlider
    {
        /// <summary>
        /// The slider position is an index into this shared table, not a dB value itself.
        /// </summary>
        private static float[] values = lmUtility.lmUtility.lmDRValues;

        public lmDEQDR()
        {
            // Anchored only to the top, so Relayout sets the horizontal position on each resize.
            this.textBox.Anchor = AnchorStyles.Top;
        }

        //  inherited abstract functions in lmDEQSlider

        /// <summary>
        /// Overrided abstract function. Init silder range, textbox value.
        /// </summary>
        protected override void Init()
        {
            lmHSlider.Minimum = 0;
            // The maximum is the last index, so every slider position maps to an entry.
            lmHSlider.Maximum = values.Length - 1;
            // default 0db
            textBox.Text = values[0].ToString("0.0");
        }

        /// <summary>
        /// Overrided abstract function. Update textBox value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            float drValue = values[this.lmHSlider.Value];
            // Values below 12 always show one decimal, so 3 shows "3.0". From 12 up the default
            // format is used, so 12 shows "12" and 12.5 shows "12.5".
            if (drValue < 12)
            {
                textBox.Text = drValue.ToString("0.0");
            }
            else
            {
                textBox.Text = drValue.ToString();
            }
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
            old_location.X = this.ClientRectangle.Width - textBox.Width - 20;
            this.textBox.Location = old_location;
        }
    }
}
