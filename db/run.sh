#!/bin/sh
# Runs a command against a throwaway PostgreSQL 15 cluster (the stand-in for SQL Server): initdb into
# a temp folder, start it on 127.0.0.1 at the port and database of src/App.config with trust auth,
# load db/schema.sql and then each .sql file named in $SEED, run the command under the C locale,
# and throw the cluster away.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
conn=$(grep -o 'connectionString="[^"]*"' "$top/src/App.config")
port=$(echo "$conn" | sed 's/.*Port=\([0-9]*\).*/\1/')
db=$(echo "$conn" | sed 's/.*Database=\([^;"]*\).*/\1/')
bin=/usr/lib/postgresql/15/bin
data=$(mktemp -d)
as=""
if [ "$(id -u)" = 0 ]; then chown postgres "$data"; as="runuser -u postgres --"; fi
trap '$as "$bin/pg_ctl" -D "$data" -m immediate stop >/dev/null 2>&1; rm -rf "$data"' EXIT
trap "exit 1" INT TERM HUP
$as "$bin/initdb" -D "$data" -U postgres --auth=trust >/dev/null
$as "$bin/pg_ctl" -D "$data" -o "-h 127.0.0.1 -p $port -k $data" -l "$data/log" -w start >/dev/null
sql() { psql -h 127.0.0.1 -p "$port" -U postgres -q -v ON_ERROR_STOP=1 "$@"; }
sql -d postgres -c "CREATE DATABASE $db"
sql -d "$db" -f "$top/db/schema.sql"
for f in $SEED; do sql -d "$db" -f "$f"; done
export LC_ALL=C
"$@"
