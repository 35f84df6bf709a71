namespace renbeRen.Properties {
    /// <summary>
    /// Strongly typed access to the images in Resources.resx (blank placeholders under src/Resources/).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() { }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("renbeRen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap AboveChecked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AboveChecked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AboveUnchecked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AboveUnchecked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap BelowChecked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BelowChecked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap BelowUnchecked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BelowUnchecked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Caption {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Caption", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap OffChecked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OffChecked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap OffUnchecked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OffUnchecked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_connect_hover {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_connect_hover", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_connect_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_connect_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_connect_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_connect_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_disconnect_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_disconnect_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_hover {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_hover", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap close_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap close_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap effect_slider_background {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("effect_slider_background", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap effect_slider_background_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("effect_slider_background_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap effect_slider_background_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("effect_slider_background_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eq_left_and_right_linkage_checked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eq_left_and_right_linkage_checked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eq_left_and_right_linkage_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eq_left_and_right_linkage_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eq_single_channel_checked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eq_single_channel_checked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap eq_single_channel_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eq_single_channel_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap gray_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gray_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap green_back {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("green_back", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap logoInTitleBar {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logoInTitleBar", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap max_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("max_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap max_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("max_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap min_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("min_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap min_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("min_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap music_slider_background_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("music_slider_background_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap off {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("off", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap off_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("off_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap on {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("on", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap output_mixer_slider_background {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("output_mixer_slider_background", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap output_mixer_slider_background_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("output_mixer_slider_background_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap output_mixer_slider_background_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("output_mixer_slider_background_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap pause_checked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pause_checked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap pause_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pause_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap pause_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pause_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap power_off {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("power_off", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap power_on {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("power_on", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap rdo_back_checked {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("rdo_back_checked", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap rdo_back_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("rdo_back_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ref_trace_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ref_trace_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ref_trace_off {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ref_trace_off", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ref_trace_on {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ref_trace_on", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap refresh {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap refresh_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap slider_thumb_btn_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("slider_thumb_btn_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap slider_thumb_btn_hover {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("slider_thumb_btn_hover", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap slider_thumb_btn_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("slider_thumb_btn_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap slider_thumb_btn_pressed {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("slider_thumb_btn_pressed", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap system_btn_background_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("system_btn_background_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap system_slider_background {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("system_slider_background", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap system_slider_background_disabled {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("system_slider_background_disabled", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap system_slider_background_normal {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("system_slider_background_normal", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap vertical_slider_back_1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("vertical_slider_back_1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap vertical_slider_back_2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("vertical_slider_back_2", resourceCulture))); }
        }
    }
}
