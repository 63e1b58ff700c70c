#!/usr/bin/python3
"""Starts the file servers' FTP side: Debian's pyftpdlib serving the files tree read-only on port 2120 of each
address, with the users and passwords that the program sends (probe, mirror, software versions, downloads).
SIZE answers in ASCII mode too, as the company's server does (Mono's FtpWebRequest sends no TYPE before it).

Usage: ftp.py <root folder> <address> [<address> ...]
"""
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

USERS = [("<USER_NAME>", "<PASSWORD>"), ("<FTP_USERNAME>", "<FTP_PASSWORD>"),
         ("SOFTWARE_FTP_USER", "SOFTWARE_FTP_PASSWORD"), ("SERVER_USER", "SERVER_PASSWORD")]


class Handler(FTPHandler):
    def ftp_SIZE(self, path):
        current_type, self._current_type = self._current_type, "i"
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = current_type


def main():
    root, addresses = sys.argv[1], sys.argv[2:]
    authorizer = DummyAuthorizer()
    for user, password in USERS:
        authorizer.add_user(user, password, root, perm="elr")
    Handler.authorizer = authorizer
    servers = [FTPServer((address, 2120), Handler) for address in addresses]
    servers[0].serve_forever()  # one I/O loop serves every address


if __name__ == "__main__":
    main()
