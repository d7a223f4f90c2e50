using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using log4net;

namespace PreVid
{
    public static class Utility
    {
        /// <summary>
        /// Logger named after the class that calls this method.
        /// </summary>
        public static ILog GetLogger()
        {
            return LogManager.GetLogger(new StackFrame(1, false).GetMethod().DeclaringType);
        }

        /// <summary>
        /// Reads "key=value" lines, as the camera and ffprobe answer. Lines without '=' are
        /// skipped, the value is everything after the first '=', and a later key wins.
        /// </summary>
        public static Dictionary<string, string> DeserializeValues(string data)
        {
            var result = new Dictionary<string, string>();
            using (StringReader reader = new StringReader(data ?? ""))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int separator = line.IndexOf('=');
                    if (separator < 0)
                        continue;
                    result[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
            return result;
        }
    }
}
