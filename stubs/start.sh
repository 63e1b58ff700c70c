#!/usr/bin/env bash
# Points the host names that the code names at loopback addresses (/etc/hosts) and starts the stand-ins
# that are not running yet. Used by the README's start command and by tests/run.sh, which passes a file where the
# pid of each process started here is recorded, to end those and no other.
pids=$(realpath "${1:-/dev/null}")
cd "$(dirname "$0")"
hosts=(
  "127.0.0.2 appprod.remote-access.example"
  "127.0.0.4 sql-main.service.example"
  "127.0.0.5 sql-backup1.service.example"
  "127.0.0.6 sql-backup2.service.example"
  "127.0.0.7 files-main.service.example"
  "127.0.0.8 files-backup1.service.example"
  "127.0.0.9 files-backup2.service.example"
  "127.0.0.10 testersmain.example"
  "127.0.0.11 sql-server.example"
  "127.0.0.12 smtp.mail.example"
)
for entry in "${hosts[@]}"; do
  grep -qxF "$entry" /etc/hosts || echo "$entry" >> /etc/hosts
done
pgrep -f "RemoteAccessServer/relay.py" >/dev/null || { nohup python3 RemoteAccessServer/relay.py 127.0.0.2 80 >/tmp/relay.log 2>&1 & echo $! >> "$pids"; }
pgrep -f "SqlServer/sqlserver.py" >/dev/null || { nohup python3 SqlServer/sqlserver.py ../db /tmp/sqlserver-state 1010 127.0.0.4 127.0.0.5 127.0.0.6 >/tmp/sqlserver.log 2>&1 & echo $! >> "$pids"; }
mkdir -p /tmp/priority
pgrep -f "PriorityServer/priority.py" >/dev/null || { nohup python3 PriorityServer/priority.py 127.0.0.10 127.0.0.11 >/tmp/priority.log 2>&1 & echo $! >> "$pids"; }
if ! pgrep -f "MailServer/smtp.py" >/dev/null; then
  bash MailServer/certificate.sh /tmp/mailserver
  rm -rf /tmp/mailserver/messages
  nohup /usr/bin/python3 MailServer/smtp.py /tmp/mailserver 127.0.0.12 587 robotools:mailpass >/tmp/mailserver/smtp.log 2>&1 &
  echo $! >> "$pids"
fi
if ! pgrep -f "FileServers/ftp.py" >/dev/null; then
  rm -rf /tmp/fileservers && mkdir -p /tmp/fileservers/root && cp -rp ../files /tmp/fileservers/root/Files
  nohup /usr/bin/python3 FileServers/ftp.py /tmp/fileservers/root 127.0.0.7 127.0.0.8 127.0.0.9 >/tmp/fileservers/ftp.log 2>&1 &
  echo $! >> "$pids"
fi
pgrep -f "FileServers/nginx.conf" >/dev/null || { nginx -c "$PWD/FileServers/nginx.conf" && nginx_started=1; }
sleep 1
[ -z "${nginx_started:-}" ] || cat /tmp/nginx-fileservers.pid >> "$pids"
