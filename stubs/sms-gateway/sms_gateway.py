#!/usr/bin/env python3
"""Stand-in for the web SMS gateway that SMSRepo calls (SMSBaseUrl).

Answers GET <base>/send?user=&pass=&from=&to=&msg= : records each message as a line of JSON in
the record file and replies with a text built from what it received. A request that lacks one of
the five fields is refused with 400.

Usage: sms_gateway.py [host] [port] [record-file]   (default 127.0.0.1 5055 sms-messages.jsonl)
"""
import json
import sys
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HOST = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.1"
PORT = int(sys.argv[2]) if len(sys.argv) > 2 else 5055
RECORD = sys.argv[3] if len(sys.argv) > 3 else "sms-messages.jsonl"
FIELDS = ("user", "pass", "from", "to", "msg")


class Gateway(BaseHTTPRequestHandler):
    sent = 0

    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if not url.path.endswith("/send"):
            return self.answer(404, "unknown path " + url.path)
        missing = [f for f in FIELDS if not query.get(f)]
        if missing:
            return self.answer(400, "missing " + ",".join(missing))
        Gateway.sent += 1
        with open(RECORD, "a", encoding="utf-8") as record:
            record.write(json.dumps({"id": Gateway.sent, "time": datetime.now().isoformat(),
                                     "from": query["from"], "to": query["to"], "msg": query["msg"]}) + "\n")
        self.answer(200, "OK id=%d to=%s chars=%d" % (Gateway.sent, query["to"], len(query["msg"])))

    def answer(self, status, text):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    print("SMS gateway stand-in on http://%s:%d/ recording to %s" % (HOST, PORT, RECORD), flush=True)
    ThreadingHTTPServer((HOST, PORT), Gateway).serve_forever()
