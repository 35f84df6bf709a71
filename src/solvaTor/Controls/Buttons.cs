using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Flat image Button; the forms that use it set its look and Click.
    /// </summary>
    public class lmBtn : Button
    {
    }

    /// <summary>
    /// The button of a save action (a mode name, a backup).
    /// </summary>
    public class SaveButton : lmBtn
    {
    }

    /// <summary>
    /// The button of a load action (calling a mode, a backup).
    /// </summary>
    public class LoadButton : lmBtn
    {
    }

    /// <summary>
    /// Title-bar button of lmCaption; the caption swaps its images on hover and press.
    /// </summary>
    public class ButtonX : Button
    {
        public ButtonX()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }
    }

    public class lmComboBox : ComboBox
    {
    }
}
