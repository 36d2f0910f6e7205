#!/bin/bash
# Builds, serves a copy of the site on a fresh database with tests/data.sql, runs the tests, stops.
set -e
cd "$(dirname "$0")"
dotnet build src/LicenseAudit.csproj -nologo -v q
tmp=$(mktemp -d)
trap 'kill $server 2>/dev/null; wait; rm -rf "$tmp"' EXIT
cp -r src/LicenseAudit "$tmp/site"
rm -f "$tmp/site/App_Data/audit.db"
cat src/LicenseAudit/App_Data/schema.sql tests/data.sql | sqlite3 "$tmp/site/App_Data/audit.db"
./start.sh "$tmp/site" 8081 > "$tmp/server.log" 2>&1 &
server=$!
for i in $(seq 60); do curl -sfo /dev/null http://127.0.0.1:8081/ && break; sleep 1; done
SITE_URL=http://127.0.0.1:8081/ dotnet test tests --logger "console;verbosity=normal"
