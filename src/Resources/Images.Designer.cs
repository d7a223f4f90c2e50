namespace PreVid.Resources
{
    /// <summary>
    /// Pictures of the buttons, menus and status icons.
    /// </summary>
    internal class Images
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("PreVid.Resources.Images", typeof(Images).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap ajax_loader
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ajax_loader", resourceCulture); }
        }

        internal static System.Drawing.Bitmap TaskError
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TaskError", resourceCulture); }
        }

        internal static System.Drawing.Bitmap TaskSuccess
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TaskSuccess", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stop", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Recorded_Media
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Recorded_Media", resourceCulture); }
        }

        internal static System.Drawing.Bitmap previd16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("previd16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Export
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Export", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Media_Play
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Media_Play", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Settings_01
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Settings_01", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Video_Camera
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Video_Camera", resourceCulture); }
        }

        internal static System.Drawing.Icon Record
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Record", resourceCulture); }
        }
    }
}
