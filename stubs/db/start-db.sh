#!/bin/sh
# Stand-in for the accounting system's SQL Server: starts a PostgreSQL server for this project on
# this machine (its own data directory, 127.0.0.1 only, trust authentication: local test use) and
# (re)creates a company and a common database from host.sql beside this script.
#
# Usage: stubs/db/start-db.sh [company-db [common-db]]      (defaults: um_company um_common)
#   Environment: UM_PGPORT (default 5433), UM_PGDATA (data directory), UM_PGUSER (default postgres),
#   UM_DB_KEEP=1 (keep a database that already exists instead of creating it afresh).
#   A second run leaves the server running and creates both databases afresh.
# Connection strings (Npgsql form), as printed at the end:
#   Host=127.0.0.1;Port=5433;Username=postgres;Database=um_company
#   Host=127.0.0.1;Port=5433;Username=postgres;Database=um_common
set -e

HERE=$(cd "$(dirname "$0")" && pwd)
COMPANY_DB=${1:-um_company}
COMMON_DB=${2:-um_common}
PORT=${UM_PGPORT:-5433}
DBUSER=${UM_PGUSER:-postgres}

as_root() { if [ "$(id -u)" = 0 ]; then "$@"; else sudo "$@"; fi; }

# PostgreSQL binaries: Debian's package, installed when missing.
bindir() {
    if command -v pg_config >/dev/null 2>&1 && [ -x "$(pg_config --bindir)/initdb" ]; then
        pg_config --bindir; return
    fi
    ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1
}
BIN=$(bindir)
if [ -z "$BIN" ] || [ ! -x "$BIN/initdb" ]; then
    as_root apt-get update -qq
    DEBIAN_FRONTEND=noninteractive as_root apt-get install -y -qq postgresql >/dev/null
    BIN=$(bindir)
fi

# The server runs as the postgres user when this script runs as root (PostgreSQL refuses root).
if [ "$(id -u)" = 0 ]; then
    PGDATA=${UM_PGDATA:-/var/lib/postgresql/um-test}
    RUN="runuser -u postgres --"
    mkdir -p "$(dirname "$PGDATA")"
    chown postgres "$(dirname "$PGDATA")" 2>/dev/null || true
else
    PGDATA=${UM_PGDATA:-$HOME/.cache/um-pgdata}
    RUN=""
    mkdir -p "$(dirname "$PGDATA")"
fi

if [ ! -f "$PGDATA/PG_VERSION" ]; then
    $RUN "$BIN/initdb" -D "$PGDATA" -U "$DBUSER" --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null 2>&1 \
        || $RUN "$BIN/initdb" -D "$PGDATA" -U "$DBUSER" --auth=trust -E UTF8 --locale=C >/dev/null
    cat >> "$PGDATA/postgresql.conf" <<EOF
listen_addresses = '127.0.0.1'
port = $PORT
unix_socket_directories = ''
EOF
fi

# Started unless a server answers on the port: a postmaster.pid left by a killed server may name a
# process that now is another one, so pg_ctl's status is no proof.
if ! "$BIN/pg_isready" -q -h 127.0.0.1 -p "$PORT"; then
    rm -f "$PGDATA/postmaster.pid"
    $RUN "$BIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w -t 60 -o "-p $PORT" start >/dev/null
fi

export PGOPTIONS="-c client_min_messages=warning"
PSQL="$BIN/psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PORT -U $DBUSER"
for db in "$COMPANY_DB" "$COMMON_DB"; do
    if [ -n "$UM_DB_KEEP" ] && [ "$($PSQL -At -d postgres -c "SELECT 1 FROM pg_database WHERE datname = '$db'")" = 1 ]; then
        continue
    fi
    $PSQL -d postgres -c "DROP DATABASE IF EXISTS \"$db\" WITH (FORCE)" >/dev/null
    $PSQL -d postgres -c "CREATE DATABASE \"$db\"" >/dev/null
    $PSQL -d "$db" -f "$HERE/host.sql" >/dev/null
done

echo "Host=127.0.0.1;Port=$PORT;Username=$DBUSER;Database=$COMPANY_DB"
echo "Host=127.0.0.1;Port=$PORT;Username=$DBUSER;Database=$COMMON_DB"
