#!/usr/bin/env python3
"""Stand-in for the dailysudoku.co.uk puzzle page, which can't be reached from here.

A small HTTP server on 127.0.0.1 that answers every GET with an HTML page holding, in quotes,
the puzzle string read from the file given when it is started (81 characters of .0-9, or 89 of
_+0-9). Start the program with http_proxy=http://127.0.0.1:PORT so its request comes here.

    python3 stubs/dailysudoku.py PUZZLE_FILE [PORT]     (PORT defaults to 8089)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

puzzle = open(sys.argv[1]).read().strip()
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8089


class Page(BaseHTTPRequestHandler):
    def do_GET(self):
        body = ('<html><body>\n<script>var board = "%s";</script>\n</body></html>\n' % puzzle).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", port), Page).serve_forever()
