using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    /// <summary>
	/// The skin manager.
	/// </summary>
    public class SkinManager
	{
		#region Constructors (1) 
        /// <summary>
        /// Skin Theme
        /// </summary>
        private static SkinTheme _currentSkin;

		/// <summary>
		/// Initializes a new instance of the <see cref="SkinManager"/> class.
		/// </summary>
		public SkinManager() { }

		#endregion Constructors 

        public static SkinTheme CurrentSkin
        {
            get
            {
                if( _currentSkin == null )
                {
                    _currentSkin = GetSkinTheme();
                }
                return _currentSkin;
            }
        }

        private static SkinTheme GetSkinTheme()
        {
            return new SkinThemeBlueSea();
        }
	}
}
