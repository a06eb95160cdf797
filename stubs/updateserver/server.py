#!/usr/bin/env python3
"""Stand-in for the maker's update server, used only on machines that cannot reach it.

Stores the newest version per program (POST /version with form fields app, version),
answers it (GET /version?app=NAME, 404 when none is stored) and serves blank placeholder
images for the two pictures the program shows at start (/qrcode.png, /icon_smile.png).
Usage: server.py PORT [DATA_FILE]
"""
import json, os, struct, sys, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

PORT = int(sys.argv[1])
DATA = sys.argv[2] if len(sys.argv) > 2 else f"/tmp/kiemtra-updateserver-{PORT}.json"


def blank_png(size):
    def chunk(kind, body):
        return struct.pack(">I", len(body)) + kind + body + struct.pack(">I", zlib.crc32(kind + body))
    rows = b"".join(b"\x00" + b"\xff\xff\xff" * size for _ in range(size))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


IMAGES = {"/qrcode.png": blank_png(240), "/icon_smile.png": blank_png(32)}


def load():
    if os.path.exists(DATA):
        with open(DATA, encoding="utf-8") as f:
            return json.load(f)
    return {}


class Handler(BaseHTTPRequestHandler):
    # HTTP/1.1 keeps the connection open, as the program's shared HttpClient expects (it reuses idle
    # connections); every answer sends Content-Length, and no idle timeout closes a kept connection.
    protocol_version = "HTTP/1.1"

    def answer(self, code, body, kind="text/plain; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlparse(self.path)
        if url.path in IMAGES:
            return self.answer(200, IMAGES[url.path], "image/png")
        if url.path == "/version":
            app = parse_qs(url.query).get("app", [""])[0]
            version = load().get(app)
            return self.answer(200, version.encode()) if version else self.answer(404, b"unknown program")
        self.answer(404, b"not found")

    def do_POST(self):
        if urlparse(self.path).path != "/version":
            return self.answer(404, b"not found")
        form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        app, version = form.get("app", [""])[0], form.get("version", [""])[0]
        if not app or not version:
            return self.answer(400, b"app and version are required")
        versions = load()
        versions[app] = version
        with open(DATA, "w", encoding="utf-8") as f:
            json.dump(versions, f)
        self.answer(200, b"OK")


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
