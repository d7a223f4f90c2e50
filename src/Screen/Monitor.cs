using System.Drawing;
using System.Linq;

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
        /// The number the thumbnail shows: the trailing digits of the device name ("\\.\DISPLAY2"
        /// gives "2"), else its place among all screens, counted from 1.
        /// </summary>
        public string DeviceNumber
        {
            get
            {
                string digits = new string(DeviceName.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
                return digits.Length > 0 ? digits : (System.Array.IndexOf(System.Windows.Forms.Screen.AllScreens, Screen) + 1).ToString();
            }
        }

        public Monitor(Rectangle rectangle, System.Windows.Forms.Screen screen)
        {
            Rectangle = rectangle;
            Screen = screen;
        }
    }
}
