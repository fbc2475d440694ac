#!/usr/bin/env python3
# A stand-in for an NTRIP caster, which can't be had here.
#
# It speaks the NTRIP 1.0 exchange that src/PM3/Controls/NtripClientControl.cs uses, on 127.0.0.1:
#   GET / HTTP/1.1              -> "SOURCETABLE 200 OK", one STR line per mount point, "ENDSOURCETABLE"
#   GET /<mount> HTTP/1.1       -> Basic auth checked against --user/--password: "ICY 200 OK" and then
#                                  every byte the mount's source uploads, or "HTTP/1.0 401 Unauthorized";
#                                  an unknown mount gets the source table, as a real caster answers
#   SOURCE <password> /<mount>  -> password checked against --source-password: "ICY 200 OK" and then all
#                                  it sends is relayed to the mount's clients, or "ERROR - Bad Password";
#                                  an unknown mount, or one that already has a source, gets
#                                  "ERROR - Mount Point Taken or Invalid"
# It has no stream of its own: clients get only what a source uploads. A client may connect before its
# source does, and stays connected when the source goes, getting the data of the next one. GGA sentences
# from clients (the Ntrip-GGA header and those sent later) are printed. Everything that happens is
# printed to standard output. Python 3, standard library only; stop it with Ctrl+C.
#
# Start it:
#   python3 stubs/caster/caster.py [--port 2101] [--source-password source]
#                                  [--user user] [--password pass]
#                                  [--mount NAME[:FORMAT]] ...
# Without --mount it has three mount points, ROX (format ROX), RTCM3 (format RTCM 3) and CMR (format CMR),
# one for each stream the program's server side uploads.
#
# Fill the NTRIP tab (the program and the caster on the same machine):
#   NTRIP Server: IP Address 127.0.0.1, Port 2101, Password = --source-password (default "source"),
#     the ROX, RTCM3 and CMR mount point boxes = ROX, RTCM3 and CMR (leave empty those not wanted);
#     Start NTRIP Server. The receiver then has to put out those frames for anything to be relayed.
#   NTRIP Client: IP Address 127.0.0.1, Port 2101, UserName = --user (default "user"),
#     Password = --password (default "pass"); Download Source Table, pick a mount point, Start NTRIP Client.
#     What the mount's source uploads is then written to the receiver the program is connected to.
import argparse
import base64
import socket
import socketserver
import sys
import threading
import time

PRINT_LOCK = threading.Lock()
STR_TAIL = "2;GPS+GLO;local;XXX;0.00;0.00;1;0;caster stand-in;none;B;N;0;"


def log(text):
    with PRINT_LOCK:
        print(time.strftime("%H:%M:%S ") + text, flush=True)


class Mount:
    def __init__(self, name, fmt):
        self.name = name
        self.fmt = fmt
        self.source = None
        self.clients = []
        self.lock = threading.Lock()

    def str_line(self):
        return "STR;%s;%s;%s;;%s" % (self.name, self.name, self.fmt, STR_TAIL)


class CasterHandler(socketserver.BaseRequestHandler):
    def handle(self):
        sock = self.request
        peer = "%s:%d" % self.client_address
        sock.settimeout(10)
        data = b""
        try:
            while b"\r\n\r\n" not in data and b"\n\n" not in data:
                chunk = sock.recv(4096)
                if not chunk:
                    break
                data += chunk
        except socket.timeout:
            pass
        except OSError as e:
            log("%s: %s" % (peer, e))
            return
        sock.settimeout(None)
        head, sep, rest = data.replace(b"\r\n", b"\n").partition(b"\n\n")
        lines = head.decode("ascii", "replace").split("\n")
        request = lines[0].strip()
        headers = {}
        for line in lines[1:]:
            key, _, value = line.partition(":")
            headers[key.strip().lower()] = value.strip()
        log("%s: %s" % (peer, request if not request.startswith("SOURCE ") else "SOURCE ... " + request.split(" ")[-1]))
        if request.startswith("GET "):
            self.get(sock, peer, request, headers)
        elif request.startswith("SOURCE "):
            self.source(sock, peer, request, rest)
        else:
            log("%s: not an NTRIP request, answered 400" % peer)
            sock.sendall(b"HTTP/1.0 400 Bad Request\r\n\r\n")

    def source_table(self, sock, peer):
        body = "".join(m.str_line() + "\r\n" for m in self.server.mounts.values())
        body += "ENDSOURCETABLE\r\n"
        reply = ("SOURCETABLE 200 OK\r\nServer: NTRIP caster stand-in\r\nContent-Type: text/plain\r\n"
                 "Content-Length: %d\r\n\r\n" % len(body)) + body
        sock.sendall(reply.encode("ascii"))
        log("%s: sent the source table (%s)" % (peer, ", ".join(self.server.mounts)))

    def get(self, sock, peer, request, headers):
        parts = request.split(" ")
        name = parts[1].lstrip("/") if len(parts) > 1 else ""
        mount = self.server.mounts.get(name)
        if mount is None:
            if name:
                log("%s: no mount point %r" % (peer, name))
            self.source_table(sock, peer)
            return
        auth = headers.get("authorization", "")
        user = ""
        password = None
        if auth.startswith("Basic "):
            try:
                user, _, password = base64.b64decode(auth[6:].strip()).decode("ascii").partition(":")
            except (ValueError, UnicodeDecodeError):
                pass
        if user != self.server.user or password != self.server.password:
            log("%s: client of %s refused, wrong user or password (user %r): 401" % (peer, name, user))
            sock.sendall(b"HTTP/1.0 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"/" + name.encode("ascii") +
                         b"\"\r\nContent-Type: text/html\r\nConnection: close\r\n\r\n401 Unauthorized\r\n")
            return
        if "ntrip-gga" in headers:
            log("%s: Ntrip-GGA %s" % (peer, headers["ntrip-gga"]))
        sock.sendall(b"ICY 200 OK\r\n")
        with mount.lock:
            mount.clients.append(sock)
            count = len(mount.clients)
            has_source = mount.source is not None
        log("%s: client of %s connected as %r (%d client(s), %s)" %
            (peer, name, user, count, "source is up" if has_source else "no source yet"))
        buf = b""
        try:
            while True:
                chunk = sock.recv(4096)
                if not chunk:
                    break
                buf += chunk
                while b"\n" in buf:
                    line, _, buf = buf.partition(b"\n")
                    log("%s: from client of %s: %s" % (peer, name, line.decode("ascii", "replace").strip()))
        except OSError:
            pass
        with mount.lock:
            if sock in mount.clients:
                mount.clients.remove(sock)
            count = len(mount.clients)
        log("%s: client of %s gone (%d client(s) left)" % (peer, name, count))

    def source(self, sock, peer, request, rest):
        password, _, name = request[len("SOURCE "):].rpartition(" ")
        name = name.lstrip("/")
        if password != self.server.source_password:
            log("%s: source for %s refused: bad password %r" % (peer, name, password))
            sock.sendall(b"ERROR - Bad Password\r\n")
            return
        mount = self.server.mounts.get(name)
        with self.server.lock:
            taken = mount is None or mount.source is not None
            if not taken:
                mount.source = sock
        if taken:
            log("%s: source for %r refused: %s" % (peer, name, "no such mount point" if mount is None else "it already has a source"))
            sock.sendall(b"ERROR - Mount Point Taken or Invalid\r\n")
            return
        sock.sendall(b"ICY 200 OK\r\n")
        log("%s: source of %s connected" % (peer, name))
        total = 0
        last = 0
        try:
            chunk = rest
            while True:
                if chunk:
                    total += len(chunk)
                    with mount.lock:
                        for client in list(mount.clients):
                            try:
                                client.sendall(chunk)
                            except OSError:
                                mount.clients.remove(client)
                        count = len(mount.clients)
                    if time.time() - last >= 5:
                        last = time.time()
                        log("%s: %d bytes from the source so far, relayed to %d client(s)" % (name, total, count))
                chunk = sock.recv(4096)
                if not chunk:
                    break
        except OSError:
            pass
        with self.server.lock:
            mount.source = None
        log("%s: source of %s gone after %d bytes" % (peer, name, total))


class Caster(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    parser = argparse.ArgumentParser(description="Stand-in for an NTRIP caster on 127.0.0.1.")
    parser.add_argument("--port", type=int, default=2101)
    parser.add_argument("--source-password", default="source", help="password of SOURCE uploads")
    parser.add_argument("--user", default="user", help="user name clients must give")
    parser.add_argument("--password", default="pass", help="password clients must give")
    parser.add_argument("--mount", action="append", metavar="NAME[:FORMAT]",
                        help="a mount point (repeatable); default ROX:ROX, RTCM3:RTCM 3, CMR:CMR")
    args = parser.parse_args()
    mounts = {}
    for item in args.mount or ["ROX:ROX", "RTCM3:RTCM 3", "CMR:CMR"]:
        name, _, fmt = item.partition(":")
        mounts[name] = Mount(name, fmt or "RAW")
    server = Caster(("127.0.0.1", args.port), CasterHandler)
    server.mounts = mounts
    server.lock = threading.Lock()
    server.source_password = args.source_password
    server.user = args.user
    server.password = args.password
    log("caster stand-in on 127.0.0.1:%d, mount points %s, source password %r, client %r/%r" %
        (args.port, ", ".join(mounts), args.source_password, args.user, args.password))
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        log("stopped")
    server.server_close()


if __name__ == "__main__":
    sys.exit(main())
