using System;
using System.Globalization;
using System.Windows.Forms;
using Infralution.Localization;
using PreVid.UI;

namespace PreVid
{
    static class Program
    {
        /// <summary>
        /// Restores the UI language chosen in the Language menu before the main window is built.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!string.IsNullOrEmpty(Properties.Settings.Default.Language))
            {
                CultureManager.ApplicationUICulture = new CultureInfo(Properties.Settings.Default.Language);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
