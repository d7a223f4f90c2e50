/*
 * Holds a pan, tilt and zoom reading parsed from a position reply; a property stays null when its
 * key is absent.
 */
using System;
using System.Globalization;

namespace PreVid.Camera
{
    class Position
    {
        public int? Pan { get; private set; }
        public int? Tilt { get; private set; }
        public int? Zoom { get; private set; }

        public Position(string data)
        {
            var values = Utility.DeserializeValues(data);
            if (values.ContainsKey("pan"))
            {
                Pan = ConvertValue(values["pan"]);
            }

            if (values.ContainsKey("tilt"))
            {
                Tilt = ConvertValue(values["tilt"]);
            }

            if (values.ContainsKey("zoom"))
            {
                Zoom = ConvertValue(values["zoom"]);
            }

        }

        /// <summary>
        /// Parses with the invariant culture, then rounds half to even: 12.5 gives 12 and 13.5
        /// gives 14.
        /// </summary>
        private int ConvertValue(string value)
        {
            return (int)Math.Round(double.Parse(value, CultureInfo.InvariantCulture));
        }
    }
}
