#!/usr/bin/env python3
"""SMTP server for the feedback mail, on Debian's python3-aiosmtpd.

MailAPI (src/Code/MailAPI.cs) sends with EnableSsl, so the server offers STARTTLS (and requires it before AUTH and
mail) with certificate.sh's certificate, which this machine trusts, and takes AUTH only from the users it is given.
Each message it receives is kept as JSON in <folder>/messages/<n>.json: envelope sender and recipients, subject,
HTML body and attachments (name and base64 content). While <folder>/<address>.down exists it refuses mail (421).

Usage: smtp.py folder address port user:password...
"""
import base64
import json
import os
import ssl
import sys
import threading
from email import message_from_bytes, policy

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword


class Mailbox:
    def __init__(self, folder, address):
        self.folder = folder
        self.address = address
        self.count = 0
        os.makedirs(os.path.join(folder, "messages"), exist_ok=True)

    async def handle_MAIL(self, server, session, envelope, address, mail_options):
        if os.path.exists(os.path.join(self.folder, self.address + ".down")):
            return "421 4.3.2 Service not available"
        envelope.mail_from = address
        return "250 OK"

    async def handle_DATA(self, server, session, envelope):
        message = message_from_bytes(envelope.original_content, policy=policy.default)
        body = message.get_body(("html", "plain"))
        kept = {"from": envelope.mail_from, "to": envelope.rcpt_tos, "subject": message["subject"],
                "body": body.get_content() if body else "",
                "attachments": [{"name": part.get_filename(), "data": base64.b64encode(part.get_payload(decode=True)).decode("ascii")}
                                for part in message.iter_attachments()]}
        self.count += 1
        with open(os.path.join(self.folder, "messages", "%d.json" % self.count), "w") as kept_file:
            json.dump(kept, kept_file)
        return "250 Message accepted"


def main():
    folder, address, port = sys.argv[1], sys.argv[2], int(sys.argv[3])
    users = dict(user.split(":", 1) for user in sys.argv[4:])

    def authenticate(server, session, envelope, mechanism, auth_data):
        valid = isinstance(auth_data, LoginPassword) and users.get(auth_data.login.decode()) == auth_data.password.decode()
        return AuthResult(success=valid, handled=False)

    context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    context.load_cert_chain(os.path.join(folder, "server.crt"), os.path.join(folder, "server.key"))
    context.set_ciphers("DEFAULT:@SECLEVEL=0")  # Mono's TLS signs with SHA-1, which OpenSSL's default level refuses
    controller = Controller(Mailbox(folder, address), hostname=address, port=port, tls_context=context,
                            require_starttls=True, authenticator=authenticate, auth_require_tls=True)
    controller.start()
    threading.Event().wait()


if __name__ == "__main__":
    main()
