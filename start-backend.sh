#!/usr/bin/env bash
# Starts the back end on http://127.0.0.1:5000 over SQLite (run/fennevia.db), with its stand-ins:
# the SMS gateway on 127.0.0.1:5055 (messages in run/sms-messages.jsonl) and Debian's aiosmtpd
# as the SMTP server on 127.0.0.1:2525 (mails printed in run/mail.log).
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p run
python3 stubs/sms-gateway/sms_gateway.py 127.0.0.1 5055 run/sms-messages.jsonl &
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:2525 >> run/mail.log 2>&1 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
dotnet run --project FenneVia.API -- --urls http://127.0.0.1:5000 \
  --DatabaseProvider Sqlite --ConnectionStrings:DefaultConnection "Data Source=$PWD/run/fennevia.db"
