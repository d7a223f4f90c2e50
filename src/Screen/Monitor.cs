using System;
using System.Drawing;

namespace PreVid.Screen
{
    /// <summary>
    /// A screen and the place of its thumbnail in the Preferences window.
    /// </summary>
    public class Monitor
    {
        public Rectangle Rectangle { get; private set; }
        public System.Windows.Forms.Screen Screen { get; private set; }
        public bool Selected { get; set; }

        public string DeviceName
        {
            get { return Screen.DeviceName; }
        }

        /// <summary>
        /// The number the thumbnail shows: the screen's place among all screens, counted from 1.
        /// </summary>
        public string DeviceNumber
        {
            get { return (Array.FindIndex(System.Windows.Forms.Screen.AllScreens, s => s.DeviceName == DeviceName) + 1).ToString(); }
        }

        public Monitor(Rectangle rectangle, System.Windows.Forms.Screen screen)
        {
            Rectangle = rectangle;
            Screen = screen;
        }
    }
}
