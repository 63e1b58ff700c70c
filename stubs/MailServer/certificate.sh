#!/usr/bin/env bash
# Makes a test CA and the SMTP server's certificate for smtp.mail.example in $1, and has this machine (and Mono)
# trust the CA, once: MailAPI sends with SSL, so the server's certificate must be valid here.
set -e
folder="$1"
[ -f "$folder/server.crt" ] && exit 0
mkdir -p "$folder" && cd "$folder"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Robotools test CA" -keyout ca.key -out ca.crt 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=smtp.mail.example" -keyout server.key -out server.csr 2>/dev/null
printf "subjectAltName=DNS:smtp.mail.example\n" > san.ext
openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -extfile san.ext -out server.crt 2>/dev/null
cp ca.crt /usr/local/share/ca-certificates/robotools-test-ca.crt
update-ca-certificates >/dev/null 2>&1
cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || true
