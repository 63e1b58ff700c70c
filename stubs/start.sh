#!/usr/bin/env bash
# Points the host names that the code names at loopback addresses (/etc/hosts) and starts the stand-ins
# that are not running yet. Used by the README's start command and by tests/run.sh.
cd "$(dirname "$0")"
hosts=(
  "127.0.0.2 appprod.remote-access.example"
)
for entry in "${hosts[@]}"; do
  grep -qxF "$entry" /etc/hosts || echo "$entry" >> /etc/hosts
done
pgrep -f "RemoteAccessServer/relay.py" >/dev/null || nohup python3 RemoteAccessServer/relay.py 127.0.0.2 80 >/tmp/relay.log 2>&1 &
sleep 1
