#!/bin/bash
# Builds and serves the web root ($1, else src/LicenseAudit) at http://127.0.0.1:${2:-8080}/ until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src/LicenseAudit.csproj -nologo -v q
site=$(realpath "${1:-src/LicenseAudit}")
port=${2:-8080}
[ -f "$site/App_Data/audit.db" ] || sqlite3 "$site/App_Data/audit.db" < src/LicenseAudit/App_Data/schema.sql
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
sed "s|@SITE@|$site|; s|@PORT@|$port|; s|@FASTCGI@|$((port + 1000))|" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:$((port + 1000)) &
nginx -p "$run" -c "$run/nginx.conf" -g 'daemon off;' &
wait
