namespace renbeRen.solvaTor
{
    /// <summary>
    /// What lmEQPanel draws: the EQ graph or one of the analyser's views.
    /// </summary>
    public enum DisplayMode
    {
        EQ,
        RTA_SPECTRUM,
        RTA_TRANSFER,
    }
}

namespace renbeRen.solvaTor.Controls
{
    public enum lmLabelLayout
    {
        TopLeft,
        TopCenter,
    }

    public enum TextAlign
    {
        Left,
        Middle,
        Right,
    }
}

namespace renbeRen.solvaTor.Helper
{
    /// <summary>
    /// Which password FormModifyPassword changes.
    /// </summary>
    public enum PasswordType
    {
        KeyboardLock,
        SystemAuthority,
    }
}
