#!/usr/bin/env bash
# Stand-in for the Melnolia database server: a PostgreSQL server of its own on 127.0.0.1 port 5433
# (the setup library's default port), reached through psqlODBC registered as "Melnolia" in
# stubs/odbcinst.ini. It holds the database, user and password that the tests connect with.
#   bash stubs/pg-server.sh start|stop
set -euo pipefail
DIR=/tmp/melnolia-pg
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
DB=melnolia USER_NAME=melnolia PASSWORD=melnolia_pw

stop() {
    [ ! -d "$DIR/data" ] || runuser -u postgres -- "$BIN/pg_ctl" -D "$DIR/data" -m fast stop >/dev/null 2>&1 || true
}

case "${1:-}" in
start)
    stop
    rm -rf "$DIR"
    mkdir -p "$DIR"
    chown postgres "$DIR"
    runuser -u postgres -- "$BIN/initdb" -D "$DIR/data" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
    runuser -u postgres -- "$BIN/pg_ctl" -D "$DIR/data" -l "$DIR/log" -w \
        -o "-p 5433 -c listen_addresses=127.0.0.1 -k $DIR" start >/dev/null
    runuser -u postgres -- psql -h "$DIR" -p 5433 -U postgres -q \
        -c "CREATE ROLE $USER_NAME LOGIN PASSWORD '$PASSWORD'" -c "CREATE DATABASE $DB OWNER $USER_NAME"
    echo "PostgreSQL on 127.0.0.1:5433, database $DB, user $USER_NAME, password $PASSWORD"
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
