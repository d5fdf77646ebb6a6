#!/usr/bin/env python3
"""A stand-in for SQL Server, which can't be had here.

It speaks as much TDS as Mono's SqlClient needs to log in and run a batch, and hands the SQL to
SQLite, which does the real work. Each NAME.sql in the data folder builds database NAME when it
starts; `SELECT TOP n` is rewritten to `LIMIT n`; rows come back as NVARCHAR columns.

    sqlserver.py [--port 1433] [--data DIR] --login USER PASSWORD [--login USER PASSWORD ...]
"""
import argparse
import os
import re
import socket
import socketserver
import sqlite3
import struct
import threading

PRELOGIN, LOGIN7, SQL_BATCH, REPLY = 0x12, 0x10, 0x01, 0x04
PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def done(status=0, count=0, command=0):
    return struct.pack("<BHHQ", 0xFD, status, command, count)


def error(number, state, severity, message):
    body = struct.pack("<iBB", number, state, severity) + us_varchar(message) + b_varchar("sqlserver") + b_varchar("") + struct.pack("<i", 1)
    return struct.pack("<BH", 0xAA, len(body)) + body + done(0x0002)


class Session(socketserver.BaseRequestHandler):
    def read_message(self):
        """Returns the type and the data of the next message, joining its packets."""
        kind, data = None, b""
        while True:
            header = self.read_exactly(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            data += self.read_exactly(length - 8) or b""
            if status & 0x01:
                return kind, data

    def read_exactly(self, count):
        data = b""
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def reply(self, data):
        chunks = [data[i:i + PACKET_SIZE - 8] for i in range(0, len(data), PACKET_SIZE - 8)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            last = number == len(chunks)
            self.request.sendall(struct.pack(">BBHHBB", REPLY, 0x01 if last else 0x00, len(chunk) + 8, 0, number % 256, 0) + chunk)

    def handle(self):
        database = None
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind == PRELOGIN:
                self.reply(prelogin_reply())
            elif kind == LOGIN7:
                database, answer = self.server.login(data)
                self.reply(answer)
            elif kind == SQL_BATCH and database is not None:
                headers = struct.unpack("<I", data[:4])[0]
                self.reply(self.server.run(database, data[headers:].decode("utf-16-le")))


def prelogin_reply():
    # VERSION, ENCRYPTION (not supported, keeps the client off TLS), INSTOPT, THREADID, MARS.
    options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
    offset = len(options) * 5 + 1
    table, payload = b"", b""
    for token, value in options:
        table += struct.pack(">BHH", token, offset + len(payload), len(value))
        payload += value
    return table + b"\xff" + payload


def login7_field(data, position):
    offset, length = struct.unpack("<HH", data[position:position + 4])
    return data[offset:offset + length * 2]


def decode_password(raw):
    return bytes(((b ^ 0xA5) << 4 & 0xF0) | ((b ^ 0xA5) >> 4) for b in raw).decode("utf-16-le")


class SqlServer(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True

    def __init__(self, port, data_folder, logins):
        super().__init__(("127.0.0.1", port), Session)
        self.logins = dict(logins)
        self.databases = {}
        self.lock = threading.Lock()
        for name in sorted(os.listdir(data_folder)):
            if name.endswith(".sql"):
                connection = sqlite3.connect(":memory:", check_same_thread=False)
                with open(os.path.join(data_folder, name), encoding="utf-8") as script:
                    connection.executescript(script.read())
                self.databases[name[:-4].lower()] = connection

    def login(self, data):
        user = login7_field(data, 40).decode("utf-16-le")
        password = decode_password(login7_field(data, 44))
        database = login7_field(data, 68).decode("utf-16-le")
        if self.logins.get(user) != password:
            return None, error(18456, 1, 14, "Login failed for user '%s'." % user)
        if database.lower() not in self.databases:
            return None, error(4060, 1, 11, 'Cannot open database "%s" requested by the login. The login failed.' % database)
        ack = struct.pack("<B", 1) + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("Microsoft SQL Server") + bytes([15, 0, 0x07, 0xD0])
        env = struct.pack("<B", 1) + b_varchar(database) + b_varchar("master")
        return database.lower(), struct.pack("<BH", 0xE3, len(env)) + env + struct.pack("<BH", 0xAD, len(ack)) + ack + done()

    def run(self, database, sql):
        sql = re.sub(r"^\s*SELECT\s+TOP\s+(\d+)\s+(.*?);?\s*$", r"SELECT \2 LIMIT \1", sql, flags=re.IGNORECASE | re.DOTALL)
        try:
            with self.lock:
                cursor = self.databases[database].execute(sql)
                rows = cursor.fetchall()
                columns = [column[0] for column in cursor.description or []]
        except sqlite3.Error as failure:
            return error(102, 1, 15, str(failure))
        if not columns:
            return done(0x0010, max(cursor.rowcount, 0))
        answer = struct.pack("<BH", 0x81, len(columns))
        for name in columns:
            answer += struct.pack("<IHBH", 0, 0x0001, 0xE7, 8000) + COLLATION + b_varchar(name)
        for row in rows:
            answer += b"\xd1"
            for value in row:
                text = None if value is None else str(value).encode("utf-16-le")
                answer += b"\xff\xff" if text is None else struct.pack("<H", len(text)) + text
        return answer + done(0x0010, len(rows), 0xC1)


def main():
    arguments = argparse.ArgumentParser(description="A stand-in for SQL Server on 127.0.0.1.")
    arguments.add_argument("--port", type=int, default=1433)
    arguments.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data"))
    arguments.add_argument("--login", nargs=2, action="append", default=[], metavar=("USER", "PASSWORD"))
    options = arguments.parse_args()
    server = SqlServer(options.port, options.data, options.login)
    print("Listening on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
