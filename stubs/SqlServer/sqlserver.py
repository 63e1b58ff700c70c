#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server (the code's `\\DMZ-SQL,1010` instances), backed by SQLite.

It speaks as much TDS (MS-TDS 7.4) as Mono's SqlClient uses: pre-login without encryption, LOGIN7 answered with
ENVCHANGE and LOGINACK, SQL batches answered with COLMETADATA, ROW and DONE tokens, failures as ERROR tokens.
Every batch goes to SQLite through Debian's libsqlite3 (ctypes), one SQLite file per catalog, created at start from
the schema and sample data in db/<catalog>.sql. Each column goes out with the SQL Server type that its table declares.

Only the T-SQL forms that the program sends are rewritten: [db].[dbo].[table] names, TOP, COLLATE, the Add_row
`BEGIN TRANSACTION IF NOT EXISTS (...) BEGIN ... END Commit` batch, the Insert_new_test batch (DECLARE, @@IDENTITY,
TRY/CATCH and its final SELECT), sys.objects and sys.dm_db_index_usage_stats (kept per catalog in two tables that
triggers update on every write, so a table's last update date moves when it is written).

A host (address) is refused while the file <state folder>/<address>.down exists, so that tests can take the main
server down and see the program move to a backup.

Usage: sqlserver.py <db folder> <state folder> <port> <address> [<address> ...]
"""
import ctypes
import ctypes.util
import datetime
import glob
import os
import re
import socket
import socketserver
import struct
import sys
import threading

# ------------------------------------------------------------------------------------------- SQLite (libsqlite3)
sqlite = ctypes.CDLL(ctypes.util.find_library("sqlite3") or "libsqlite3.so.0")
sqlite.sqlite3_column_name.restype = ctypes.c_char_p
sqlite.sqlite3_column_decltype.restype = ctypes.c_char_p
sqlite.sqlite3_column_text.restype = ctypes.c_void_p
sqlite.sqlite3_column_double.restype = ctypes.c_double
sqlite.sqlite3_column_int64.restype = ctypes.c_int64
sqlite.sqlite3_errmsg.restype = ctypes.c_char_p
sqlite.sqlite3_last_insert_rowid.restype = ctypes.c_int64
SQLITE_ROW, SQLITE_DONE = 100, 101
SQLITE_INTEGER, SQLITE_FLOAT, SQLITE_TEXT, SQLITE_NULL = 1, 2, 3, 5


class SqlError(Exception):
    pass


class Database:
    """One SQLite connection: an empty main database with every catalog attached, the session's catalog first
    (or, without a catalog, the one SQLite file that the path names)."""

    def __init__(self, folder, catalog=None):
        self.db = ctypes.c_void_p()
        sqlite.sqlite3_open(folder.encode() if catalog is None else b":memory:", ctypes.byref(self.db))
        sqlite.sqlite3_busy_timeout(self.db, 10000)
        if catalog is None:
            return
        catalogs = sorted(os.path.basename(p)[:-7] for p in glob.glob(os.path.join(folder, "*.sqlite")))
        if catalog not in catalogs:
            raise SqlError("Cannot open database \"%s\" requested by the login. The login failed." % catalog)
        for name in [catalog] + [c for c in catalogs if c != catalog]:
            self.run("ATTACH DATABASE '%s' AS [%s]" % (os.path.join(folder, name + ".sqlite"), name))

    def close(self):
        sqlite.sqlite3_close(self.db)

    def run(self, sql):
        """Runs every statement of sql; returns a list of (columns, rows) for queries and row counts for the rest."""
        results = []
        data = sql.encode("utf-8")
        buffer = ctypes.create_string_buffer(data)
        tail = ctypes.c_void_p(ctypes.addressof(buffer))
        end = ctypes.addressof(buffer) + len(data)
        while tail.value < end:
            statement = ctypes.c_void_p()
            if sqlite.sqlite3_prepare_v2(self.db, ctypes.c_void_p(tail.value), -1, ctypes.byref(statement), ctypes.byref(tail)):
                raise SqlError(sqlite.sqlite3_errmsg(self.db).decode())
            if not statement.value:
                break
            try:
                results.append(self.step(statement))
            finally:
                sqlite.sqlite3_finalize(statement)
        return results

    def step(self, statement):
        count = sqlite.sqlite3_column_count(statement)
        columns = [(sqlite.sqlite3_column_name(statement, i).decode(),
                    (sqlite.sqlite3_column_decltype(statement, i) or b"").decode().lower()) for i in range(count)]
        rows = []
        while True:
            state = sqlite.sqlite3_step(statement)
            if state == SQLITE_DONE:
                break
            if state != SQLITE_ROW:
                raise SqlError(sqlite.sqlite3_errmsg(self.db).decode())
            rows.append([self.value(statement, i) for i in range(count)])
        if count == 0:
            return sqlite.sqlite3_changes(self.db)
        return columns, rows

    @staticmethod
    def value(statement, i):
        kind = sqlite.sqlite3_column_type(statement, i)
        if kind == SQLITE_INTEGER:
            return sqlite.sqlite3_column_int64(statement, i)
        if kind == SQLITE_FLOAT:
            return sqlite.sqlite3_column_double(statement, i)
        if kind == SQLITE_NULL:
            return None
        size = sqlite.sqlite3_column_bytes(statement, i)
        return ctypes.string_at(sqlite.sqlite3_column_text(statement, i), size).decode("utf-8")

    def last_insert_id(self):
        return sqlite.sqlite3_last_insert_rowid(self.db)


# ---------------------------------------------------------------------------------------------- catalogs at start
def sqlite_ddl(sql):
    """The schema files are T-SQL; SQLite takes them once IDENTITY and (max) are rewritten."""
    sql = re.sub(r"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+NOT\s+NULL\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", sql, flags=re.I)
    return re.sub(r"\(\s*max\s*\)", "", sql, flags=re.I)


def create_catalogs(db_folder, state_folder):
    now = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")
    for script in sorted(glob.glob(os.path.join(db_folder, "*.sql"))):
        catalog = os.path.basename(script)[:-4]
        path = os.path.join(state_folder, catalog + ".sqlite")
        if os.path.exists(path):
            os.remove(path)
        db = Database(path)
        with open(script, encoding="utf-8") as f:
            db.run(sqlite_ddl(f.read()))
        db.run("CREATE TABLE sys_objects (object_id int, name nvarchar(128), type nvarchar(2), create_date datetime, modify_date datetime);"
               "CREATE TABLE sys_index_usage_stats (object_id int, last_user_update datetime);")
        tables = db.run("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT LIKE 'sys_%'")[0][1]
        for object_id, (table,) in enumerate(tables, start=1):
            db.run("INSERT INTO sys_objects VALUES (%d, '%s', 'U', '%s', '%s');" % (object_id, table, now, now)
                   + "INSERT INTO sys_index_usage_stats VALUES (%d, '%s');" % (object_id, now))
            for event in ("INSERT", "UPDATE", "DELETE"):
                db.run("CREATE TRIGGER [%s %s] AFTER %s ON [%s] BEGIN UPDATE sys_index_usage_stats SET last_user_update ="
                       " strftime('%%Y-%%m-%%d %%H:%%M:%%f', 'now', 'localtime') WHERE object_id = %d; END"
                       % (table, event, event, table, object_id))
        db.close()


# --------------------------------------------------------------------------------------------- T-SQL rewriting
def sqlite_sql(sql):
    sql = re.sub(r"\[(\w+)\]\.\[?dbo\]?\.", r"[\1].", sql)
    sql = re.sub(r"\b(\w+)\.dbo\.", r"\1.", sql)
    sql = re.sub(r"\s+COLLATE\s+\w+", " ", sql, flags=re.I)
    sql = re.sub(r"OBJECT_NAME\s*\(\s*OBJECT_ID\s*\)",
                 "(SELECT name FROM sys_objects o WHERE o.object_id = sys_index_usage_stats.object_id)", sql, flags=re.I)
    sql = re.sub(r"(\[sys\]|\bsys)\.dm_db_index_usage_stats", " sys_index_usage_stats", sql, flags=re.I)
    sql = re.sub(r"\bsys\.objects\b", "sys_objects", sql, flags=re.I)
    top = re.match(r"(\s*SELECT\s+)TOP\s+(\d+)\s+(.*?);?\s*$", sql, flags=re.I | re.S)
    if top:
        sql = top.group(1) + top.group(3) + " LIMIT " + top.group(2)
    return sql


NEW_TEST = re.compile(r"^\s*BEGIN TRY BEGIN TRANSACTION declare @NewTestId as int (.*)COMMIT TRAN END TRY BEGIN CATCH .*"
                      r"SELECT @NewTestId As NewTestId,@ErrorCount As ErrorCount,@ErrorMessage As ErrorMessages;\s*$", re.I | re.S)
INSERT_IF_NOT_EXISTS = re.compile(r"^\s*BEGIN TRANSACTION IF NOT EXISTS \((SELECT .*?)\) BEGIN (INSERT .*)END Commit\s*$", re.I | re.S)


def execute(db, sql):
    """A batch: the special forms of the program, or plain statements."""
    new_test = NEW_TEST.match(sql)
    if new_test:
        return insert_new_test(db, new_test.group(1))
    conditional = INSERT_IF_NOT_EXISTS.match(sql)
    if conditional:
        if db.run(sqlite_sql(conditional.group(1)))[0][1]:
            return [0]
        return db.run(sqlite_sql(conditional.group(2)))
    return db.run(sqlite_sql(sql))


def insert_new_test(db, statements):
    new_test_id, error_count, error_message = None, None, None
    db.run("BEGIN")
    try:
        for statement in re.split(r"(?=INSERT INTO )", statements):
            if not statement.strip():
                continue
            identity = "set @NewTestId = @@IDENTITY" in statement
            statement = statement.replace("set @NewTestId = @@IDENTITY", "")
            if new_test_id is not None:
                statement = statement.replace("@NewTestId", str(new_test_id))
            db.run(sqlite_sql(statement))
            if identity:
                new_test_id = db.last_insert_id()
        db.run("COMMIT")
    except SqlError as error:
        db.run("ROLLBACK")
        error_count, error_message = 1, str(error)
    return [([("NewTestId", "int"), ("ErrorCount", "int"), ("ErrorMessages", "nvarchar(4000)")],
             [[new_test_id, error_count, error_message]])]


# ------------------------------------------------------------------------------------------------------- TDS 7.4
PRELOGIN, LOGIN7, SQL_BATCH, ATTENTION, REPLY = 0x12, 0x10, 0x01, 0x06, 0x04
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # SQL_Latin1_General_CP1_CI_AS
DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x01, 0x02, 0x10, 0x20
SQL_TYPES = {"tinyint": 1, "smallint": 2, "int": 4, "integer": 4, "bigint": 8}


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def token(kind, body):
    return bytes([kind]) + struct.pack("<H", len(body)) + body


def done(status, rows=0, command=0xC1):
    return b"\xFD" + struct.pack("<HHQ", status, command, rows)


def error_token(message, number=50000):
    return token(0xAA, struct.pack("<IBB", number, 1, 16) + us_varchar(message) + b_varchar("DMZ-SQL") + b_varchar("")
                 + struct.pack("<I", 1))


def column_type(declared, values):
    """The TDS type of a result column: the declared SQL Server type, else the type of its values."""
    declared = declared.split("(")[0].strip()
    if not declared:
        sample = next((v for v in values if v is not None), None)
        declared = "bigint" if isinstance(sample, int) else "float" if isinstance(sample, float) else "nvarchar"
    return declared


def metadata(columns, rows):
    kinds = []
    body = struct.pack("<H", len(columns))
    for index, (name, declared) in enumerate(columns):
        kind = column_type(declared, [row[index] for row in rows])
        scale = re.search(r"\(\s*\d+\s*,\s*(\d+)\s*\)", declared)
        kinds.append((kind, int(scale.group(1)) if scale else 0))
        if kind in SQL_TYPES:
            info = bytes([0x26, SQL_TYPES[kind]])
        elif kind == "bit":
            info = bytes([0x68, 1])
        elif kind in ("float", "real", "double"):
            info = bytes([0x6D, 8])
        elif kind in ("decimal", "numeric"):
            info = bytes([0x6A, 17, 38, kinds[-1][1]])
        elif kind == "datetime":
            info = bytes([0x6F, 8])
        elif kind == "time":
            info = bytes([0x29, 7])
            kinds[-1] = (kind, 7)
        else:
            kinds[-1] = ("nvarchar", 0)
            info = bytes([0xE7]) + struct.pack("<H", 8000) + COLLATION
        body += struct.pack("<IH", 0, 0x0009) + info + b_varchar(name)
    return b"\x81" + body, kinds


def row_token(row, kinds):
    data = b"\xD1"
    for value, (kind, scale) in zip(row, kinds):
        if value is None:
            data += b"\xFF\xFF" if kind == "nvarchar" else b"\x00"
        elif kind in SQL_TYPES:
            size = SQL_TYPES[kind]
            data += bytes([size]) + int(value).to_bytes(size, "little", signed=True)
        elif kind == "bit":
            data += bytes([1, 1 if str(value).lower() in ("1", "true") else 0])
        elif kind in ("float", "real", "double"):
            data += b"\x08" + struct.pack("<d", float(value))
        elif kind in ("decimal", "numeric"):
            scaled = int(round(float(value) * 10 ** scale))
            data += bytes([17, 1 if scaled >= 0 else 0]) + abs(scaled).to_bytes(16, "little")
        elif kind == "datetime":
            moment = datetime.datetime.fromisoformat(str(value))
            days = (moment - datetime.datetime(1900, 1, 1)).days
            ticks = round((moment - datetime.datetime.combine(moment.date(), datetime.time())).total_seconds() * 300)
            data += b"\x08" + struct.pack("<iI", days, ticks)
        elif kind == "time":
            moment = datetime.time.fromisoformat(str(value))
            units = ((moment.hour * 60 + moment.minute) * 60 + moment.second) * 10 ** 7 + moment.microsecond * 10
            data += b"\x05" + units.to_bytes(5, "little")
        else:
            text = str(value).encode("utf-16-le")
            data += struct.pack("<H", len(text)) + text
    return data


def reply(results):
    """The token stream for a batch's results (a list of (columns, rows) and row counts)."""
    stream = b""
    for position, result in enumerate(results):
        more = DONE_MORE if position < len(results) - 1 else 0
        if isinstance(result, tuple):
            columns, rows = result
            meta, kinds = metadata(columns, rows)
            stream += meta + b"".join(row_token(row, kinds) for row in rows) + done(DONE_COUNT | more, len(rows))
        else:
            stream += done(DONE_COUNT | more, result, 0xC3)
    return stream or done(0)


class Session(socketserver.BaseRequestHandler):
    state_folder = None

    def handle(self):
        address = self.request.getsockname()[0]
        if os.path.exists(os.path.join(self.state_folder, address + ".down")):
            return
        self.packet_size = 4096
        self.db = None
        try:
            while True:
                kind, payload = self.receive()
                if kind is None:
                    break
                if kind == PRELOGIN:
                    self.send(REPLY, self.prelogin())
                elif kind == LOGIN7:
                    self.send(REPLY, self.login(payload))
                elif kind == SQL_BATCH:
                    self.send(REPLY, self.batch(payload))
                elif kind == ATTENTION:
                    self.send(REPLY, done(DONE_ATTN))
        except (ConnectionError, OSError):
            pass
        finally:
            if self.db:
                self.db.close()

    def receive(self):
        kind, payload = None, b""
        while True:
            header = self.read(8)
            if header is None:
                return None, None
            kind = header[0]
            length = struct.unpack(">H", header[2:4])[0]
            payload += self.read(length - 8) or b""
            if header[1] & 0x01:
                return kind, payload

    def read(self, size):
        data = b""
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, kind, data):
        room = self.packet_size - 8
        chunks = [data[i:i + room] for i in range(0, len(data), room)] or [b""]
        for number, chunk in enumerate(chunks, start=1):
            last = number == len(chunks)
            self.request.sendall(struct.pack(">BBHHBB", kind, 1 if last else 0, len(chunk) + 8, 0, number % 256, 0) + chunk)

    @staticmethod
    def prelogin():
        options = [(0, bytes([11, 0, 0x08, 0x34, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
        offset = len(options) * 5 + 1
        head, data = b"", b""
        for option, value in options:
            head += struct.pack(">BHH", option, offset + len(data), len(value))
            data += value
        return head + b"\xFF" + data

    def login(self, payload):
        def text(position):
            start, length = struct.unpack("<HH", payload[position:position + 4])
            return payload[start:start + length * 2].decode("utf-16-le")
        self.packet_size = min(max(struct.unpack("<I", payload[8:12])[0], 512), 32767)
        catalog = text(68) or "master"
        try:
            self.db = Database(self.state_folder, catalog)
        except SqlError as error:
            return error_token(str(error), 4060) + done(DONE_ERROR, 0, 0)
        return (token(0xE3, b"\x01" + b_varchar(catalog) + b_varchar("master"))
                + token(0xE3, b"\x07" + bytes([5]) + COLLATION + b"\x00")
                + token(0xE3, b"\x02" + b_varchar("us_english") + b_varchar(""))
                + token(0xE3, b"\x04" + b_varchar(str(self.packet_size)) + b_varchar("4096"))
                + token(0xAD, b"\x01" + bytes([0x74, 0, 0, 4]) + b_varchar("Microsoft SQL Server") + bytes([11, 0, 0x08, 0x34]))
                + done(0, 0, 0))

    def batch(self, payload):
        headers = struct.unpack("<I", payload[0:4])[0] if len(payload) >= 4 else 0
        sql = payload[headers:].decode("utf-16-le")
        try:
            return reply(execute(self.db, sql))
        except SqlError as error:
            return error_token(str(error)) + done(DONE_ERROR)


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    db_folder, state_folder, port, addresses = sys.argv[1], sys.argv[2], int(sys.argv[3]), sys.argv[4:]
    os.makedirs(state_folder, exist_ok=True)
    create_catalogs(db_folder, state_folder)
    Session.state_folder = state_folder
    servers = [Server((address, port), Session) for address in addresses]
    for server in servers[1:]:
        threading.Thread(target=server.serve_forever, daemon=True).start()
    servers[0].serve_forever()


if __name__ == "__main__":
    main()
