#!/usr/bin/env bash
# Starts the desktop under Mono, in run/desktop (its Settings/settings.config and logs/), against
# the back end that start-backend.sh starts, with the IP-check stand-in on 127.0.0.1:5056. The
# finger on the reader is the file FINGER_FILE names (default run/finger.bin).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FenneVia.Desktop >/dev/null
mkdir -p run/desktop/Settings
python3 stubs/ip-check/ip_check.py 127.0.0.1 5056 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
[ -f run/desktop/Settings/settings.config ] || cat > run/desktop/Settings/settings.config <<'XML'
<?xml version="1.0" encoding="utf-8"?>
<settings>
  <setting name="API_BASEURL">http://127.0.0.1:5000/</setting>
  <setting name="IPCHECK_URL">http://127.0.0.1:5056/</setting>
</settings>
XML
export FINGER_FILE=${FINGER_FILE:-$PWD/run/finger.bin} MONO_IOMAP=all
cd run/desktop
mono ../../FenneVia.Desktop/bin/Debug/net48/FenneVia.Desktop.exe
