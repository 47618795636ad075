#!/usr/bin/env bash
# Starts the stand-ins the program talks to (none of them is the real server):
#   PostgreSQL 127.0.0.1:55432 (user postgres, data in $EVLETRA_PGDATA, outside the repo) with the
#   databases evletra (sql/EvleTra.sql), test (the Business database) and sara;
#   the SQL Server stand-in on 127.0.0.1:1433, the SARA proxy on 127.0.0.1:55433 and the Business
#   web-service stand-in on 127.0.0.1:8085. Already running parts are left as they are.
set -e
qui=$(cd "$(dirname "$0")" && pwd)
radice=$(dirname "$qui")
PGDATA=${EVLETRA_PGDATA:-/var/tmp/evletra-pg}
LOG=${EVLETRA_LOG:-/var/tmp/evletra-log}
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
mkdir -p "$LOG"
chmod 777 "$LOG"

come_postgres() { runuser -u postgres -- "$@"; }
porta_aperta() { (exec 3<>/dev/tcp/127.0.0.1/"$1") 2>/dev/null; }
aspetta() { for _ in $(seq 1 100); do porta_aperta "$1" && return 0; sleep 0.2; done; echo "porta $1 non aperta" >&2; return 1; }

if [ ! -s "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"
    chown postgres "$PGDATA"
    come_postgres "$PGBIN/initdb" -D "$PGDATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >"$LOG/initdb.log"
fi
if ! porta_aperta 55432; then
    rm -f "$PGDATA/postmaster.pid"   # left by a server that was killed
    come_postgres "$PGBIN/pg_ctl" -D "$PGDATA" -l "$LOG/postgres.log" -w \
        -o "-p 55432 -k /tmp -c listen_addresses=127.0.0.1" start >/dev/null
fi

psqlp() { "$PGBIN/psql" -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 55432 -U postgres "$@"; }
# A database is created and loaded from its files only when it does not exist yet.
database() {
    local nome=$1; shift
    if [ -z "$(psqlp -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='$nome'")" ]; then
        psqlp -d postgres -c "CREATE DATABASE $nome"
        for f in "$@"; do
            [ -f "$radice/$f" ] && psqlp -d "$nome" -f "$radice/$f" >/dev/null
        done
    fi
    return 0
}
database evletra sql/EvleTra.sql stubs/sqlserver/esempi.sql
database test stubs/business/business.sql
database sara stubs/sara/sara.sql

servizio() {
    local porta=$1 script=$2
    [ -f "$radice/$script" ] || return 0
    if ! porta_aperta "$porta"; then
        nohup /usr/bin/python3 "$radice/$script" >"$LOG/$(basename "$(dirname "$script")").log" 2>&1 &
        aspetta "$porta"
    fi
}
servizio 1433 stubs/sqlserver/server.py
servizio 55433 stubs/sara/proxy.py
servizio 8085 stubs/business/server.py
