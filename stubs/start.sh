#!/usr/bin/env bash
# Points the host names that the code names at loopback addresses (/etc/hosts) and starts the stand-ins
# that are not running yet. Used by the README's start command and by tests/run.sh.
cd "$(dirname "$0")"
hosts=(
  "127.0.0.2 appprod.remote-access.example"
  "127.0.0.4 sql-main.service.example"
  "127.0.0.5 sql-backup1.service.example"
  "127.0.0.6 sql-backup2.service.example"
)
for entry in "${hosts[@]}"; do
  grep -qxF "$entry" /etc/hosts || echo "$entry" >> /etc/hosts
done
pgrep -f "RemoteAccessServer/relay.py" >/dev/null || nohup python3 RemoteAccessServer/relay.py 127.0.0.2 80 >/tmp/relay.log 2>&1 &
pgrep -f "SqlServer/sqlserver.py" >/dev/null || nohup python3 SqlServer/sqlserver.py ../db /tmp/sqlserver-state 1010 127.0.0.4 127.0.0.5 127.0.0.6 >/tmp/sqlserver.log 2>&1 &
sleep 1
