#!/usr/bin/python3
"""Stand-in for the IP cameras (devices) on this machine: Axis CGI, MJPEG and the audio level
stream over HTTP on port 80, the Android IP Webcam stream (MJPEG /video, Ogg Opus /audio.opus) on
the Android port, and H.264 + AAC over RTSP on port 554 on any path, through GStreamer's RTSP server.
Pictures and sound come from ffmpeg's and GStreamer's test sources; the position, presets and
audio values are kept in memory and change as the program asks. Parameter definitions need the
admin user "root", as on the camera.
Run: /usr/bin/python3 stubs/camera.py [--http 80] [--android 8080] [--rtsp 554]"""
import argparse, base64, math, subprocess, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qsl

import gi
gi.require_version("Gst", "1.0")
gi.require_version("GstRtspServer", "1.0")
from gi.repository import GLib, Gst, GstRtspServer

LIMITS = {"MinPan": -170, "MaxPan": 170, "MinTilt": -90, "MaxTilt": 0, "MinZoom": 1, "MaxZoom": 9999}
state = {"pan": 0.0, "tilt": 0.0, "zoom": 1.0}
presets = {"Home": dict(state)}
audio = {"AudioSource.A0.InputType": "mic", "AudioSource.A0.InputGain": "0", "AudioSource.A0.InputPreGain": "low"}
lock = threading.Lock()
NS = "http://www.axis.com/ParameterDefinitionsSchema"
GAINS = ["-30", "-20", "-10", "0", "10", "20"]


def definitions():
    gains = "".join('<entry value="%s"%s/>' % (g, ' niceValue="%s dB"' % g if g != "0" else "") for g in GAINS)
    return ('<?xml version="1.0"?><parameterDefinitions xmlns="%s"><group name="AudioSource"><group name="A0">'
            '<parameter name="InputType"><type><enum><entry value="mic" niceValue="Microphone"/>'
            '<entry value="line" niceValue="Line"/></enum></type></parameter>'
            '<parameter name="InputGain"><type><enum>%s</enum></type></parameter>'
            '<parameter name="InputPreGain"><type><enum><entry value="low"/><entry value="high"/></enum></type></parameter>'
            '</group></group></parameterDefinitions>' % (NS, gains))


def clamp(name, value):
    key = name.capitalize()
    return max(LIMITS["Min" + key], min(LIMITS["Max" + key], value))


def ptz(query):
    """Answers ptz.cgi and ptzconfig.cgi from the kept position and presets."""
    with lock:
        if query.get("query") == "limits":
            return "".join("%s=%d\n" % kv for kv in LIMITS.items())
        if query.get("query") == "position":
            return "".join("%s=%.4f\n" % kv for kv in state.items())
        if query.get("query") == "presetposall":
            return "Preset Positions for camera 1\n" + "".join(
                "presetposno%d=%s\n" % (i + 1, n) for i, n in enumerate(presets))
        if query.get("info") == "1":
            return "pan=Pan to an absolute position\ntilt=Tilt to an absolute position\nzoom=Zoom to an absolute position\n"
        if "gotoserverpresetname" in query:
            state.update(presets.get(query["gotoserverpresetname"], state))
        elif "setserverpresetname" in query:
            presets[query["setserverpresetname"]] = dict(state)
        elif "removeserverpresetname" in query:
            presets.pop(query["removeserverpresetname"], None)
        for name in ("pan", "tilt", "zoom"):
            if name in query:
                state[name] = float(clamp(name, float(query[name])))
        return ""


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, *args):
        pass

    def answer(self, body, status=200, kind="text/plain"):
        data = body.encode()
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        if status == 401:
            self.send_header("WWW-Authenticate", 'Basic realm="AXIS"')
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def user(self):
        auth = self.headers.get("Authorization", "")
        if auth.startswith("Basic "):
            return base64.b64decode(auth[6:]).decode(errors="replace").split(":", 1)[0]
        return None

    def stream(self, command, kind):
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Connection", "close")
        self.end_headers()
        if self.command == "HEAD":
            return
        process = subprocess.Popen(["ffmpeg", "-loglevel", "error", "-re"] + command + ["-"],
                                   stdout=subprocess.PIPE, stdin=subprocess.DEVNULL)
        try:
            while True:
                data = process.stdout.read1(65536)
                if not data:
                    break
                self.wfile.write(data)
        except (BrokenPipeError, ConnectionResetError):
            pass
        finally:
            process.kill()
            process.wait()
        self.close_connection = True

    def mjpeg(self):
        self.stream(["-f", "lavfi", "-i", "testsrc=size=480x270:rate=10", "-pix_fmt", "yuvj420p", "-q:v", "5",
                     "-f", "mpjpeg"], "multipart/x-mixed-replace;boundary=ffmpeg")

    def level(self):
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Transfer-Encoding", "chunked")
        self.end_headers()
        try:
            while True:
                value = int(-20 + 15 * math.sin(time.time() * 2)) + int(audio["AudioSource.A0.InputGain"]) // 10
                chunk = ("<script>parent.level(1, %d, 0);</script>\n" % max(-60, min(0, value))).encode()
                self.wfile.write(b"%x\r\n%s\r\n" % (len(chunk), chunk))
                self.wfile.flush()
                time.sleep(0.2)
        except (BrokenPipeError, ConnectionResetError):
            self.close_connection = True

    def do_HEAD(self):
        self.do_GET()

    def do_GET(self):
        url = urlsplit(self.path)
        query = dict(parse_qsl(url.query, keep_blank_values=True))
        if self.server.android:
            if url.path == "/video":
                return self.mjpeg()
            if url.path == "/audio.opus":
                return self.stream(["-f", "lavfi", "-i", "sine=frequency=440:sample_rate=48000", "-c:a", "libopus",
                                    "-f", "ogg"], "audio/ogg")
            return self.answer("not found", 404)
        if url.path in ("/axis-cgi/mjpg/video.cgi", "/mjpg/video.mjpg"):
            return self.mjpeg()
        if url.path in ("/axis-cgi/com/ptz.cgi", "/axis-cgi/com/ptzconfig.cgi"):
            return self.answer(ptz(query))
        if url.path == "/axis-cgi/audio/level.cgi":
            return self.level()
        if url.path == "/axis-cgi/param.cgi":
            if self.user() != "root":
                return self.answer("unauthorized", 401)
            action = query.pop("action", "")
            if action == "listdefinitions":
                return self.answer(definitions(), kind="text/xml")
            if action == "list":
                with lock:
                    return self.answer("".join("%s=%s\n" % kv for kv in audio.items()))
            if action == "update":
                with lock:
                    audio.update((k, v) for k, v in query.items() if k in audio)
                return self.answer("OK")
        return self.answer("not found", 404)


class AnyPath(GstRtspServer.RTSPMountPoints):
    def do_make_path(self, url):
        return "/camera", None


def serve(port, android):
    server = ThreadingHTTPServer(("", port), Handler)
    server.daemon_threads = True
    server.android = android
    threading.Thread(target=server.serve_forever, daemon=True).start()


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--http", type=int, default=80)
    parser.add_argument("--android", type=int, default=8080)
    parser.add_argument("--rtsp", type=int, default=554)
    args = parser.parse_args()
    Gst.init(None)
    serve(args.http, False)
    serve(args.android, True)
    factory = GstRtspServer.RTSPMediaFactory()
    factory.set_launch("( videotestsrc is-live=true pattern=ball ! video/x-raw,width=640,height=360,framerate=15/1 "
                       "! x264enc tune=zerolatency speed-preset=ultrafast key-int-max=15 ! rtph264pay name=pay0 pt=96 "
                       "audiotestsrc is-live=true wave=sine ! audioconvert ! audioresample ! voaacenc "
                       "! rtpmp4apay name=pay1 pt=97 )")
    factory.set_shared(True)
    mounts = AnyPath()
    mounts.add_factory("/camera", factory)
    rtsp = GstRtspServer.RTSPServer()
    rtsp.set_service(str(args.rtsp))
    rtsp.set_mount_points(mounts)
    rtsp.attach(None)
    print("camera stand-in: http %d, android %d, rtsp %d" % (args.http, args.android, args.rtsp), flush=True)
    GLib.MainLoop().run()


if __name__ == "__main__":
    main()
