using System.Drawing;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// A skin: the colour of the windows' backgrounds and of their one-pixel borders.
    /// </summary>
    public class SkinTheme
    {
        public virtual Color ThemeColor { get { return Color.FromArgb(74, 75, 76); } }
    }

    public class SkinThemeBlueSea : SkinTheme
    {
        public override Color ThemeColor { get { return Color.FromArgb(0, 122, 204); } }
    }
}
