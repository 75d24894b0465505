namespace Utility_Module.Properties {

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (public, as Utility_Program reads it too).
    /// </summary>
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Utility_Module.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static System.Drawing.Bitmap calander {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calander", resourceCulture); }
        }

        public static System.Drawing.Bitmap agent {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("agent", resourceCulture); }
        }

        public static System.Drawing.Bitmap dbcommon {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dbcommon", resourceCulture); }
        }

        public static System.Drawing.Bitmap db1 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("db1", resourceCulture); }
        }

        public static System.Drawing.Bitmap key_icon {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("key_icon", resourceCulture); }
        }

        public static System.Drawing.Bitmap Actions_application_exit_icon {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Actions_application_exit_icon", resourceCulture); }
        }

        public static System.Drawing.Bitmap Actions_view_refresh_icon_16x16 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Actions_view_refresh_icon_16x16", resourceCulture); }
        }

        public static System.Drawing.Bitmap globe2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("globe2", resourceCulture); }
        }

        public static System.Drawing.Bitmap first {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("first", resourceCulture); }
        }

        public static System.Drawing.Bitmap previous {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("previous", resourceCulture); }
        }

        public static System.Drawing.Bitmap next {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next", resourceCulture); }
        }

        public static System.Drawing.Bitmap last {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("last", resourceCulture); }
        }
    }
}
