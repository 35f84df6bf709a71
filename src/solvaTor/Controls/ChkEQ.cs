using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// The EQ Pass toggle: a CheckBox shown as a button whose back image follows the state. As on
    /// any CheckBox, setting Checked from code raises CheckedChanged like a click.
    /// </summary>
    public class ChkEQ : CheckBox
    {
        public ChkEQ()
        {
            this.Appearance = Appearance.Button;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            this.BackgroundImage = this.Checked ? renbeRen.Properties.Resources.btn_pressed : renbeRen.Properties.Resources.btn_normal;
            base.OnCheckedChanged(e);
        }
    }
}
