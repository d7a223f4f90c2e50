/*
 * Drives an Axis camera through its HTTP CGI interface with stored credentials: pan, tilt, zoom,
 * server presets and audio parameters. Every call goes through GetResponse, which returns the body
 * as text or null after a web error, and the callers parse that text into limits, positions,
 * presets or key-value pairs. The constructor loads the PTZ limits and capabilities once. The
 * preset list loads on first use, and Position queries the camera on each read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace PreVid.Camera
{
    internal class AxisClient
    {
        private NetworkCredential _credentials;
        private string _baseUrl;

        public PTZLimits Limits { get; private set; }
        /// <summary>
        /// Any exception while fetching or parsing gives null rather than an error.
        /// </summary>
        public Position Position
        {
            get
            {
                try
                {
                    return new Position(GetResponse("com/ptz.cgi?query=position"));
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public bool AllowZoom { get; private set; }
        public bool AllowPan { get; private set; }
        public bool AllowTilt { get; private set; }

        /// <summary>
        /// Filled on the first read of PresetPositions; the preset methods below do not reset it,
        /// so it keeps the names from that first load.
        /// </summary>
        private List<string> presetPositions = null;

        public List<string> PresetPositions
        {
            get
            {
                if (presetPositions == null)
                    presetPositions = LoadPresetPositions();
                return presetPositions;
            }
        }

        /// <summary>
        /// The connection limit is process-wide and applies to service points created afterwards.
        /// Failures while loading are swallowed, so Limits stays null and the Allow flags stay
        /// false.
        /// </summary>
        public AxisClient(string iPAddress, string username, string password)
        {
            ServicePointManager.DefaultConnectionLimit = 5;

            _baseUrl = string.Format("http://{0}/axis-cgi/", iPAddress);
            _credentials = new NetworkCredential(username, password);
            try
            {
                Limits = new PTZLimits(GetResponse("com/ptz.cgi?query=limits"));
                CheckPTZ();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keeps only the values of the returned pairs and drops their keys, in the order
        /// DeserializeValues enumerates them.
        /// </summary>
        private List<string> LoadPresetPositions()
        {
            List<string> result = new List<string>();
            var response = GetResponse("com/ptz.cgi?query=presetposall");
            var data = Utility.DeserializeValues(response);

            foreach (var item in data)
            {
                result.Add(item.Value);
            }
            return result;
        }

        /// <summary>
        /// Only the presence of each key counts, not its value.
        /// </summary>
        private void CheckPTZ()
        {
            Dictionary<string, string> values = Utility.DeserializeValues(GetResponse("com/ptz.cgi?info=1"));
            if (values.ContainsKey("zoom"))
                AllowZoom = true;
            if (values.ContainsKey("pan"))
                AllowPan = true;
            if (values.ContainsKey("tilt"))
                AllowTilt = true;
        }

        /// <summary>
        /// Each preset call escapes the name, so Door 1 is sent as Door%201, and discards the
        /// response, so a failed request is not reported.
        /// </summary>
        public void GotoPresetPosition(string positionName)
        {
            GetResponse("com/ptz.cgi?gotoserverpresetname=" + Uri.EscapeDataString(positionName));
        }
        public void SetNewPresetPosition(string positionName)
        {
            GetResponse("com/ptzconfig.cgi?setserverpresetname=" + Uri.EscapeDataString(positionName));
        }
        public void DeletePresetPosition(string positionName)
        {
            GetResponse("com/ptzconfig.cgi?removeserverpresetname=" + Uri.EscapeDataString(positionName));
        }

        public void SetPan(int pan)
        {
            GetResponse("com/ptz.cgi?pan=" + pan.ToString());
        }
        public void SetTilt(int tilt)
        {
            GetResponse("com/ptz.cgi?tilt=" + tilt.ToString());
        }
        public void SetZoom(int zoom)
        {
            GetResponse("com/ptz.cgi?zoom=" + zoom.ToString());
        }



        /// <summary>
        /// Returns null when the request fails or the body is empty; otherwise the text is parsed
        /// as XML, which throws on malformed input.
        /// </summary>
        public XDocument GetAudioParameters()
        {
            string response = GetResponse("param.cgi?action=listdefinitions&listformat=xmlschema&usergroup=admin&group=AudioSource");
            if (string.IsNullOrEmpty(response))
                return null;
            else
                return XDocument.Parse(response);
        }

        /// <summary>
        /// Only the value is escaped; parameterName goes into the query as given.
        /// </summary>
        public void SetParameter(string parameterName, string value)
        {
            GetResponse("param.cgi?action=update&usergroup=admin&" + parameterName + "=" + Uri.EscapeDataString(value));
        }

        /// <summary>
        /// Each line is split on '=', so Name=20 adds Name with value 20. A line without '=' throws
        /// IndexOutOfRangeException, a repeated name throws ArgumentException, and text after a
        /// second '=' is dropped. A failed request gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> GetAudioValues()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            string response = GetResponse("param.cgi?action=list&usergroup=admin&group=AudioSource.A0.InputType,AudioSource.A0.InputGain,AudioSource.A0.InputPreGain");
            if (string.IsNullOrEmpty(response))
                return result;
            using (StringReader reader = new StringReader(response))
            {
                while (true)
                {
                    string line = reader.ReadLine();
                    if (line != null)
                    {
                        var parts = line.Split('=');
                        result.Add(parts[0], parts[1]);
                    }
                    else
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Performs a GET and reads the whole body as text. PreAuthenticate sends the credentials
        /// up front on later requests once authentication has succeeded. Only WebException is
        /// turned into null; other errors propagate.
        /// </summary>
        public string GetResponse(string action)
        {
            Console.WriteLine(action);

            var request = WebRequest.Create(_baseUrl + action);
            Console.WriteLine("CL:" + ((HttpWebRequest)request).ServicePoint.ConnectionLimit);
            Console.WriteLine("CC:" + ((HttpWebRequest)request).ServicePoint.CurrentConnections);
            request.Credentials = _credentials;
            request.PreAuthenticate = true;

            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                // An HTTP error carries its own response, which holds a connection until closed.
                if (ex.Response != null)
                    ex.Response.Close();
                Console.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Prepares the audio level request without sending it. The caller gets the response and
        /// has to close it, since open responses count against the limit of five connections.
        /// </summary>
        public WebRequest GetChunked()
        {
            var request = WebRequest.Create(_baseUrl + "audio/level.cgi?format=html&audiochannel=1");
            Console.WriteLine("CL:" + ((HttpWebRequest)request).ServicePoint.ConnectionLimit);
            Console.WriteLine("CC:" + ((HttpWebRequest)request).ServicePoint.CurrentConnections);
            request.Credentials = _credentials;
            request.PreAuthenticate = true;
            return request;
        }
    }
}
