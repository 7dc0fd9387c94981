#!/usr/bin/env python3
"""Stand-in for the outside IP-check page that the desktop reads (setting IPCHECK_URL).

Answers every GET with a page that gives the caller's address after "Address: ", before
"</body>", as CheckInternet.GetLocalIPAddress parses it.

Usage: ip_check.py [host] [port]   (default 127.0.0.1 5056)
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HOST = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.1"
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 5056


class IPCheck(BaseHTTPRequestHandler):
    def do_GET(self):
        body = ("<html><head><title>Current IP Check</title></head><body>Current IP Address: %s</body></html>"
                % self.client_address[0]).encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    print("IP-check stand-in on http://%s:%d/" % (HOST, PORT), flush=True)
    ThreadingHTTPServer((HOST, PORT), IPCheck).serve_forever()
