/*
 * Holds the pan, tilt and zoom ranges parsed from a limits reply.
 */
namespace PreVid.Camera
{
    class PTZLimits
    {
        public int MinPan { get; private set; }
        public int MaxPan { get; private set; }

        public int MinTilt { get; private set; }
        public int MaxTilt { get; private set; }

        public int MinZoom { get; private set; }
        public int MaxZoom { get; private set; }

        /// <summary>
        /// All six keys are required: a missing one throws KeyNotFoundException and a non-integer
        /// throws FormatException, both of which the AxisClient constructor swallows.
        /// </summary>
        public PTZLimits(string data)
        {
            var values = Utility.DeserializeValues(data);
            MinPan = ConvertValue(values["MinPan"]);
            MaxPan = ConvertValue(values["MaxPan"]);

            MinTilt = ConvertValue(values["MinTilt"]);
            MaxTilt = ConvertValue(values["MaxTilt"]);

            MinZoom = ConvertValue(values["MinZoom"]);
            MaxZoom = ConvertValue(values["MaxZoom"]);
        }

        private int ConvertValue(string value)
        {
            return int.Parse(value);
        }
    }
}
