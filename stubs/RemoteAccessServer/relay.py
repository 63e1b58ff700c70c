#!/usr/bin/env python3
"""Stand-in for the remote-access relay server (RemoteRobotConnection.asmx) and for the robots behind it.

The relay answers the four calls that HttpClientDevice (src/Code/HttpDevice.cs) makes, in the RemoteClient XML
that XmlControl parses: CreateRemoteSession, RemoteClientPushData, RemoteClientPullData and DropRemoteSession.
Every call must carry the MD5 "&Code=" of its query. Frames pushed into an open session go to the robot; the
robot's replies wait in the session until the next pull. CreateRemoteSession links the session to the robot
whose serial number it names: the RX robot of robot.json or the RK robot of robot_rk.json.

The robot answers frames as an RX robot does (family byte 3): configuration, EEPROM strings and parameters and
their defaults (held in memory, so a set is seen by a later get; a set of an unknown id is not acknowledged),
miscellaneous eeprom_param_id_number and rom_memory_partition_crc, telemetry, A2D readings, acknowledge, reset and dummy, factory default,
user messages and BIT; it keeps the clock it is given (external_data). While its debug bitmap parameter is not 0
it sends the debug frames of robot.json, text and numbers, with every pull. Its identity and values come from robot.json.
The RK robot (family byte 4) answers the same frames from robot_rk.json, and the SD-card frames (miscellaneous
sd_card_manage) as RkAPI reads them: its files' names, a file's content in chunks, and deletes.

Besides the relay calls: GET /stand-in/state gives what the robot has received (message counts, the last frame of
each kind from its packet ids on, its clock) as JSON, GET /stand-in/power?on=0|1 switches the robot off and on (off:
it answers nothing) and GET /stand-in/reload reloads its memory from its file; each acts on the RX robot, or on the
robot that the query parameter sn names.

Usage: relay.py [address] [port]   (default 127.0.0.2 80)
"""
import hashlib
import json
import os
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

SALT = "CRC_SALT_PLACEHOLDER"
UART = 30
DEBUG_STRING, DEBUG_NUMBER = 9, 10
SOC = 0xAA
SESSION_PASSED, SESSION_OPEN = 1, 2

MESSAGES = ["", "A2d", "Telemetry", "Bit", "Acknowledge", "Dummy", "Eeprom_param_get", "Eeprom_param_set",
            "Factory_default", "Eeprom_string_get", "Menu_place_set", "Fake_button_press", "Eeprom_param_get_default",
            "Final_test_enable", "Reset", "Robot_configuration", "Sleep", "Charge_prepare", "Charge_exit", "Mow_motor",
            "Drive_navigation", "Automatic_operation", "Miscellaneous", "eeprom_string_set", "drive_motor",
            "eeprom_params_get", "remote_control", "user_message", "special_information", "external_data",
            "eeprom_default_params_get", "eeprom_params_set", "eeprom_params_get_1", "robot_operation_information_get",
            "rom_memory_test"]
MISC_EEPROM_PARAM_ID_NUMBER = 3
MISC_ROM_MEMORY_PARTITION_CRC = 32
EXTERNAL_DATA_DATE_AND_TIME = 1
BIT_ACK_ID = 0x50
MISC_SD_CARD_MANAGE = 72
SD_GET_FILES_NAME, SD_GET_FILE_CONTENT = 1, 2
SD_CHUNK = 64
TELEMETRY_LENGTH = 101
RESET_TIME = 0.3


def u16(value):
    return [(value >> 8) & 0xFF, value & 0xFF]


def s32(value):
    value &= 0xFFFFFFFF
    return [(value >> 24) & 0xFF, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF]


def to_signed32(value):
    return value - (1 << 32) if value & 0x80000000 else value


def frame(message_id, pid1, pid2, payload=()):
    packet = [SOC, 0, UART, message_id, pid1, pid2] + list(payload)
    packet[1] = len(packet) + 1
    packet.append(~sum(packet) & 0xFF)
    return bytes(packet)


def debug_frame(debug):
    """A debug frame: type 9 carries text from [3], type 10 a sub-type at [3] (0 byte, 1 word, 2 long) and numbers."""
    if "text" in debug:
        packet = [SOC, 0, DEBUG_STRING] + list(debug["text"].encode("ascii"))
    else:
        size = debug["size"]
        packet = [SOC, 0, DEBUG_NUMBER, {1: 0, 2: 1, 4: 2}[size]]
        for value in debug["values"]:
            packet += list((value & ((1 << 8 * size) - 1)).to_bytes(size, "big"))
    packet[1] = len(packet) + 1
    packet.append(~sum(packet) & 0xFF)
    return bytes(packet)


class Robot:
    def __init__(self, file_name):
        self.file_name = file_name
        self.load()
        self.debug_sent = 0.0
        self.received = {}
        self.last = {}
        self.clock = ""
        self.powered = True
        self.asleep_until = 0.0
        self.inbox = bytearray()

    def load(self):
        with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), self.file_name)) as data_file:
            self.data = data = json.load(data_file)
        self.sd_files = [dict(sd_file) for sd_file in data.get("sd_card", [])]
        self.strings = {int(k): v for k, v in data["strings"].items()}
        self.highest_param_id = data["highest_param_id"]
        self.defaults = [data["default_value"]] * (self.highest_param_id + 1)
        for key, value in data["defaults"].items():
            self.defaults[int(key)] = value
        self.values = list(self.defaults)
        for key, value in data["values"].items():
            self.values[int(key)] = value

    def serial_number(self):
        return self.strings.get(2, "")

    def take(self, data):
        """Bytes pushed by the PC; returns the robot's replies to the whole frames among them."""
        self.inbox += data
        replies = bytearray()
        while True:
            start = self.inbox.find(SOC)
            if start < 0:
                self.inbox.clear()
                break
            del self.inbox[:start]
            if len(self.inbox) < 2 or len(self.inbox) < self.inbox[1]:
                break
            packet = bytes(self.inbox[:self.inbox[1]])
            del self.inbox[:len(packet)]
            if len(packet) >= 7 and packet[-1] == (~sum(packet[:-1]) & 0xFF):
                replies += self.answer(packet)
        return bytes(replies)

    def debug_output(self):
        """While its debug bitmap parameter is not 0, the robot sends its debug frames every interval."""
        debug = self.data["debug"]
        if not self.powered or self.values[debug["bitmap_param"]] == 0 or time.time() - self.debug_sent < debug["interval"]:
            return b""
        self.debug_sent = time.time()
        return b"".join(debug_frame(frame) for frame in debug["frames"])

    def count(self, name):
        self.received[name] = self.received.get(name, 0) + 1

    def answer(self, packet):
        if packet[2] != UART:
            return b""
        message_id, pid1, pid2 = packet[3], packet[4], packet[5]
        name = MESSAGES[message_id] if message_id < len(MESSAGES) else str(message_id)
        if name == "Miscellaneous":
            name += "/%d" % ((packet[6] << 8) | packet[7])
        self.count(name)
        self.last[name] = packet[4:-1].hex().upper()
        if not self.powered or time.time() < self.asleep_until:
            return b""
        ack = frame(4, pid1, pid2)
        data = self.data
        if message_id == 15:
            return frame(15, data["family"], data["software_configuration"],
                         u16(data["software_release"]) + [data["mainboard_version"]])
        if message_id == 9:
            string_id = (packet[6] << 8) | packet[7]
            return frame(9, pid1, string_id & 0xFF, self.strings.get(string_id, "").encode("ascii"))
        if message_id in (6, 12):
            param_id = (packet[6] << 8) | packet[7]
            table = self.values if message_id == 6 else self.defaults
            return frame(message_id, pid1, pid2, s32(table[param_id]) if param_id <= self.highest_param_id else [])
        if message_id in (25, 30):
            first, last = (packet[6] << 8) | packet[7], (packet[8] << 8) | packet[9]
            table = self.values if message_id == 25 else self.defaults
            payload = []
            for param_id in range(first, min(last, self.highest_param_id) + 1):
                payload += s32(table[param_id])
            return frame(message_id, pid1, pid2, payload)
        if message_id == 7:
            param_id = (packet[6] << 8) | packet[7]
            if param_id > self.highest_param_id:
                return b""
            self.values[param_id] = to_signed32(int.from_bytes(packet[9:13], "big"))
            return ack
        if message_id == 23:
            string_id, length = (packet[6] << 8) | packet[7], packet[9]
            self.strings[string_id] = packet[10:10 + length].decode("ascii")
            return ack
        if message_id == 22:
            misc_type = (packet[6] << 8) | packet[7]
            if misc_type == MISC_EEPROM_PARAM_ID_NUMBER:
                return frame(22, 0, 0, u16(misc_type) + u16(self.highest_param_id) + u16(max(self.strings)))
            if misc_type == MISC_ROM_MEMORY_PARTITION_CRC:
                return frame(22, pid1, pid2, u16(misc_type) + u16(data["rom_crc"]) + u16(0))
            if misc_type == MISC_SD_CARD_MANAGE and "sd_card" in data:
                return self.sd_card(packet[8], packet[9:-1].split(b"\0")[0].decode("utf-8"))
            return b""
        if message_id == 1:
            readings = data["a2d"]
            return frame(1, pid1, pid2, [len(readings)] + [b for value in readings for b in u16(value)])
        if message_id == 29:
            if (packet[6] << 8) | packet[7] == EXTERNAL_DATA_DATE_AND_TIME:
                day, month, year, _, hour, minute = packet[8], packet[9], (packet[10] << 8) | packet[11], packet[12], packet[13], packet[14]
                self.clock = "%04d-%02d-%02d %02d:%02d" % (year, month, day, hour, minute)
            return b""
        if message_id == 2:
            payload = [0] * (TELEMETRY_LENGTH - 7)
            for offset, (size, value) in ((int(k), v) for k, v in data["telemetry"].items() if not k.startswith("_")):
                payload[offset - 6:offset - 6 + size] = list((value & ((1 << 8 * size) - 1)).to_bytes(size, "big"))
            return frame(2, pid1, pid2, payload)
        if message_id == 14:
            self.asleep_until = time.time() + RESET_TIME
            return ack
        if message_id == 5:
            return ack
        if message_id == 8:
            self.values = list(self.defaults)
            return ack
        if message_id == 27:
            message = data["user_message"]
            message_id = u16(message["message_id"])
            return frame(27, message["bitmap"], message_id[0],
                         message_id[1:] + u16(message["stop_reason"]) + u16(message["failure_id"]))
        if message_id == 3:
            results = data["bit_results"].get("%d/%d" % (packet[6], packet[7]), [0])
            payload = u16(len(results) - 1)
            for value in results:
                payload += u16(value & 0xFFFF)
            return frame(4, BIT_ACK_ID, BIT_ACK_ID) + frame(3, BIT_ACK_ID, BIT_ACK_ID, payload)
        return b""

    def sd_card(self, command, name):
        """Names: one frame per file (id u16, size u32, name), then END; content: chunks, then END; else delete the file."""
        def reply(payload):
            return frame(22, 0, 0, u16(MISC_SD_CARD_MANAGE) + list(payload))
        if command == SD_GET_FILES_NAME:
            return b"".join(reply(u16(f["id"]) + s32(len(f["content"].encode("utf-8"))) + list(f["name"].encode("utf-8")))
                            for f in self.sd_files) + reply(u16(len(self.sd_files)) + s32(0) + list(b"END"))
        sd_file = next((f for f in self.sd_files if f["name"] == name), None)
        if command == SD_GET_FILE_CONTENT:
            content = sd_file["content"].encode("utf-8") if sd_file else b""
            return b"".join(reply(content[i:i + SD_CHUNK]) for i in range(0, len(content), SD_CHUNK)) + reply(b"END")
        if sd_file:
            self.sd_files.remove(sd_file)
        return reply(name.encode("utf-8"))


class Relay:
    def __init__(self, robots):
        self.robots = robots
        self.sessions = {}
        self.next_session_id = 1000
        self.lock = threading.Lock()

    def call(self, name, query):
        with self.lock:
            session_id = int(query.get("sessionid", ["0"])[0] or 0)
            if name == "CreateRemoteSession":
                robot = self.robot(query.get("sn", [""])[0])
                if robot is None:
                    return SESSION_PASSED, self.new_session(), ""
                if session_id not in self.sessions:
                    session_id = self.new_session()
                if self.sessions[session_id] is None or self.sessions[session_id][0] is not robot:
                    self.sessions[session_id] = (robot, bytearray())
                return SESSION_OPEN, session_id, ""
            if name == "DropRemoteSession":
                self.sessions.pop(session_id, None)
                return SESSION_PASSED, session_id, ""
            if self.sessions.get(session_id) is None:
                return 0, session_id, ""
            robot, outbox = self.sessions[session_id]
            if name == "RemoteClientPushData":
                outbox += robot.take(bytes.fromhex(query.get("message", [""])[0]))
                return SESSION_PASSED, session_id, ""
            if name == "RemoteClientPullData":
                outbox += robot.debug_output()
                message = outbox.hex().upper()
                outbox.clear()
                return SESSION_PASSED, session_id, message
        return 0, 0, ""

    def robot(self, serial_number):
        return next((robot for robot in self.robots if robot.serial_number() == serial_number), None)

    def new_session(self):
        """A new session, linked to no robot until an open names one."""
        session_id = self.next_session_id
        self.next_session_id += 1
        self.sessions[session_id] = None
        return session_id


class Handler(BaseHTTPRequestHandler):
    relay = None

    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query, keep_blank_values=True)
        if url.path.startswith("/stand-in/"):
            return self.stand_in(url.path[len("/stand-in/"):], query)
        name = url.path.rsplit("/", 1)[-1]
        signed, _, code = (name + "?" + url.query).rpartition("&Code=")
        if hashlib.md5((signed + SALT).encode("ascii")).hexdigest() != code:
            return self.reply(0, 0, "", "Bad request code")
        status, session_id, message = self.relay.call(name, query)
        self.reply(status, session_id, message, "")

    def stand_in(self, name, query):
        with self.relay.lock:
            robot = self.relay.robot(query.get("sn", [""])[0]) or self.relay.robots[0]
            if name == "power":
                robot.powered = query.get("on", ["1"])[0] != "0"
            if name == "reload":
                robot.load()
            body = json.dumps({"powered": robot.powered, "received": robot.received, "last": robot.last,
                               "clock": robot.clock, "sessions": sorted(self.relay.sessions)})
        self.send(body.encode(), "application/json")

    def reply(self, status, session_id, message, error):
        body = ('<?xml version="1.0" encoding="utf-8"?>\n<RemoteClient><status>%d</status><id>%d</id>'
                '<message>%s</message><error_message>%s</error_message></RemoteClient>'
                % (status, session_id, message, error))
        self.send(body.encode(), "text/xml; charset=utf-8")

    def send(self, body, content_type):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


def main():
    address = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.2"
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 80
    Handler.relay = Relay([Robot("robot.json"), Robot("robot_rk.json")])
    ThreadingHTTPServer((address, port), Handler).serve_forever()


if __name__ == "__main__":
    main()
