#!/usr/bin/env python3
"""Stand-in for the company's Priority ERP web pages, which can't be had.

Two pages, as src/Server/Software_version_manager/PriorityAPI.cs asks them:
- the ROSS testers page (testersmain.example, /RossTesters/default.aspx): MsgID=GetRobotInfo, SetRobotInfo and
  GetIsStolenRobot, each signed with the MD5 "&Code=" of its URL; answers are "Key=Value&..." texts;
- the software-version manager (sql-server.example:8081, .../SoftwareVersionManager.aspx?robot=&robot_family_id=&code=),
  signed with the one's-complement byte sum of its parameters; it answers the software path, version,
  RS 2013 adaptor flag, test version and mainboard version of a known robot, '&'-separated, then "Ack=1".
The robot records start from robots.json and are kept in memory: what SetRobotInfo sends, a later GetRobotInfo returns.
While /tmp/priority/<address>.down exists, the page on that address answers 503.

Usage: priority.py ross_address svm_address
"""
import hashlib
import json
import os
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, unquote, urlsplit

ROSS_KEY = "CRC_KEY_PLACEHOLDER"
FIELDS = ["Robot", "PRD", "MainboardSN", "BatterySN", "Model", "SwVersion", "MainboardVersion", "TestDate", "TestTime",
          "TestResult", "TestFailResult", "Spare1", "Spare2", "Spare3", "Spare4", "Spare5", "Platform"]
NOT_VALID = "ErrorNumber=220&ErrorMsg=Parameter input is not valid"
NO_DATA = "ErrorNumber=1&ErrorMsg=No Data Found"
lock = threading.Lock()
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "robots.json")) as data_file:
    robots = {serial: record for serial, record in json.load(data_file).items() if not serial.startswith("_")}


def ross(query):
    fields = {key.lower(): value for key, value in query}
    serial = fields.get("robot", "")
    message = fields.get("msgid", "")
    if not serial:
        return NOT_VALID
    with lock:
        record = robots.get(serial)
        if record is None:
            return NO_DATA
        if message == "GetRobotInfo":
            return "ErrorNumber=0&ErrorMsg=&Ack=1&" + "&".join(
                "%s=%s" % (field, serial if field == "Robot" else record[field]) for field in FIELDS)
        if message == "SetRobotInfo":
            for key, value in query:
                if key in FIELDS[1:]:
                    record[key] = value
            return "ErrorNumber=0&ErrorMsg=&Ack=1"
        if message == "GetIsStolenRobot":
            return "ErrorNumber=0&ErrorMsg=&Stolen=" + record["Stolen"]
    return NOT_VALID


def software_version_manager(query):
    fields = dict(query)
    with lock:
        record = robots.get(fields.get("robot", ""))
        if record is None:
            return NO_DATA
        return "&".join(["SwUrl=" + record["SoftwarePath"], record["SwVersion"], record["Rs2013Adaptor"],
                         record["SwTestVersion"], record["MainboardVersion"], "Ack=1"])


def byte_sum_code(text):
    return 0xFF - (sum(text.encode("utf-8")) & 0xFF)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if os.path.exists("/tmp/priority/%s.down" % self.server.server_address[0]):
            return self.send(503, "Service Unavailable")
        url = urlsplit(self.path)
        signed, _, code = url.query.rpartition("&")
        query = parse_qsl(signed, keep_blank_values=True)
        if url.path.endswith("/RossTesters/default.aspx"):
            page = "http://%s%s?%s" % (self.headers["Host"], unquote(url.path), unquote(signed))
            valid = code == "Code=" + hashlib.md5((page + ROSS_KEY).encode("ascii")).hexdigest()
            return self.send(200, ross(query) if valid else NOT_VALID)
        if url.path.endswith("/SoftwareVersionManager.aspx"):
            valid = code == "code=%d" % byte_sum_code(unquote(signed))
            return self.send(200, software_version_manager(query) if valid else NOT_VALID)
        self.send(404, "Not Found")

    def send(self, status, text):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


def main():
    for address, port in ((sys.argv[1], 80), (sys.argv[2], 8081)):
        server = ThreadingHTTPServer((address, port), Handler)
        threading.Thread(target=server.serve_forever, daemon=True).start()
    threading.Event().wait()


if __name__ == "__main__":
    main()
