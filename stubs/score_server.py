#!/usr/bin/env python3
"""Plain stand-in for the game's score server, not the real one: Python 3's standard library only,
in memory, on 127.0.0.1 at the port given on its command line. It works as an HTTP proxy: the
program reaches it through the http_proxy setting, so the program's own URLs stay as they are and
nothing leaves the machine. It holds no key and stores str as it came.

    python3 stubs/score_server.py PORT
"""
import datetime
import http.server
import sys
import urllib.parse
import uuid

sessions = set()
games = []  # (session, time, str)


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = dict(urllib.parse.parse_qsl(url.query, keep_blank_values=True))
        ses = query.get("ses", "")
        if url.path.endswith("/scores.php"):
            reply = {"MENSAJE_TOTAL": "\n".join(time + "  " + session for session, time, _ in games)}
        elif query.get("com") == "START":
            ses = uuid.uuid4().hex[:16]
            sessions.add(ses)
            reply = {"PHP_SESSION_ID": ses, "MENSAJE": "Sesión " + ses}
        elif query.get("com") == "STOP" and ses in sessions:
            games.append((ses, datetime.datetime.now().isoformat(" ", "seconds"), query.get("str", "")))
            reply = {"MENSAJE": "Partidas de esta sesión: %d" % sum(session == ses for session, _, _ in games),
                     "MENSAJE_TOTAL": "Partidas en total: %d" % len(games)}
        elif query.get("com") == "STOP":
            reply = {"MENSAJE": "Sesión desconocida: la partida no se guarda"}
        else:
            self.send_error(404)
            return
        body = "@@".join(name + "##" + value for name, value in reply.items()).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
