#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
pids=$(mktemp) # the stand-ins that this run starts, ended when it ends, so that the next run starts fresh ones
trap 'kill $(cat "$pids") 2>/dev/null; rm -f "$pids"' EXIT
bash ../stubs/start.sh "$pids"
dotnet build Server.Tests.csproj -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
rm -f bin/Debug/results.xml
(cd bin/Debug && mono "$runner" Server.Tests.dll -xml results.xml)
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse('bin/Debug/results.xml').getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors'))
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed else 0)
PY
