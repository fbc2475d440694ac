#!/usr/bin/env python3
# A stand-in for the update and error-report web servers that src/VersionControl/VersionChecker.cs
# talks to, neither of which can be had here.
#
# It answers, by path and whatever the host:
#   GET  <any path>.application
#        the update manifest: an asmv1:assembly element whose assemblyIdentity child has
#        name="<NAME>.application" and version="<VERSION>" (name before version, as the code reads them)
#   GET  <any path>/<NAME>_<a>_<b>_<c>_<d>/<NAME>_v<a>.<b>.<c>.<d>.msi
#        the installer check made when the user accepts the update: 200 OK with a small placeholder body
#   POST <any path>
#        the error report of PostError (and the feedback of PostFeedback): its body is printed, 200 OK
# Anything else gets 404. Every request is printed.
#
# The program keeps its own addresses and reaches this server as its web proxy: Mono's web requests
# honour the http_proxy environment variable, so the requests come as absolute URIs
# ("GET http://<host>/<path> HTTP/1.1") and are served by their path.
#
# Start it (Python 3, standard library only; stop it with Ctrl+C):
#   python3 stubs/updateserver/updateserver.py [--port 8080] [--name PM3] [--version 1.0.0.1]
# --name is the program's name as Application.ProductName gives it (the assembly's product, PM3 by default)
# and --version the four-part version the manifest offers. Then start the program with the proxy set:
#   http_proxy=http://127.0.0.1:8080 mono PM3.exe
# A version newer than the program's own makes it offer the update at start; accepting it makes the
# installer check above and hands the installer's address to the desktop to open.
import argparse
import re
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit


MANIFEST = """<?xml version="1.0" encoding="utf-8"?>
<asmv1:assembly manifestVersion="1.0" xmlns:asmv1="urn:schemas-microsoft-com:asm.v1" xmlns="urn:schemas-microsoft-com:asm.v2">
  <assemblyIdentity name="%s.application" version="%s" xmlns="urn:schemas-microsoft-com:asm.v1" />
</asmv1:assembly>
"""


def log(text):
    print(time.strftime("%H:%M:%S ") + text, flush=True)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, format, *args):
        pass

    def reply(self, code, body, content_type="text/plain"):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def target(self):
        url = urlsplit(self.path)
        return url.netloc or self.headers.get("Host", ""), unquote(url.path)

    def do_GET(self):
        host, path = self.target()
        server = self.server
        if path.endswith(".application"):
            log("GET %s%s: manifest, %s.application version %s" % (host, path, server.name, server.version))
            self.reply(200, (MANIFEST % (server.name, server.version)).encode("utf-8"),
                       "application/x-ms-application")
        elif path.endswith(server.installer_path):
            log("GET %s%s: installer (placeholder)" % (host, path))
            self.reply(200, b"installer stand-in\r\n", "application/octet-stream")
        else:
            log("GET %s%s: 404" % (host, path))
            self.reply(404, b"not found\r\n")

    def do_POST(self):
        host, path = self.target()
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        log("%s %s%s: report of %d bytes (%s):\n%s\n---- end of report" %
            (self.command, host, path, len(body), self.headers.get("Content-Type", ""),
             body.decode("ascii", "replace")))
        self.reply(200, b"OK\r\n")

    # The code sets Method = "post"; Mono sends it as POST, a runtime that sends it as written is served too.
    do_post = do_POST


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the update and error-report servers.")
    parser.add_argument("--port", type=int, default=8080)
    parser.add_argument("--name", default="PM3", help="program name (Application.ProductName)")
    parser.add_argument("--version", default="1.0.0.1", help="version the manifest offers, a.b.c.d")
    args = parser.parse_args()
    if not re.fullmatch(r"\d+\.\d+\.\d+\.\d+", args.version):
        parser.error("--version must have four numbers, a.b.c.d (the installer address uses all four)")
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.name = args.name
    server.version = args.version
    parts = args.version.split(".")
    server.installer_path = "/%s_%s/%s_v%s.msi" % (
        args.name, "_".join(parts), args.name, args.version)
    log("update server stand-in on 127.0.0.1:%d (use http_proxy=http://127.0.0.1:%d), offering %s version %s" %
        (args.port, args.port, args.name, args.version))
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        log("stopped")
    server.server_close()


if __name__ == "__main__":
    sys.exit(main())
