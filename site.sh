#!/usr/bin/env bash
# The site's commands: build, db (set up PostgreSQL), start, stop, test (build, start, run the tests, stop).
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD

build() { dotnet build src/projEAD.csproj -nologo -v q; }

# Starts PostgreSQL and creates the role, the database and the tables when they are missing.
db() {
    pg_lsclusters -h | grep -q online || service postgresql start
    local sql="psql -qtA -d postgres -c"
    [ "$(su postgres -c "$sql \"SELECT 1 FROM pg_roles WHERE rolname = 'projead'\"")" = 1 ] ||
        su postgres -c "$sql \"CREATE ROLE projead LOGIN PASSWORD 'projead'\""
    [ "$(su postgres -c "$sql \"SELECT 1 FROM pg_database WHERE datname = 'projead'\"")" = 1 ] ||
        su postgres -c "$sql \"CREATE DATABASE projead OWNER projead\""
    PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=projead psql -q -h 127.0.0.1 -U projead -d projead -f src/App_Data/schema.sql
}

start() {
    mkdir -p .run
    stop
    nohup fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 \
        > .run/mono.log 2>&1 & echo $! > .run/mono.pid
    nginx -p "$root/" -c "$root/nginx.conf"
    for _ in $(seq 120); do
        curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/Home/Index1 && { echo "site on http://127.0.0.1:8080/"; return; }
        sleep 1
    done
    echo "the site did not start: see .run/mono.log" >&2; return 1
}

stop() {
    [ -f .run/nginx.pid ] && nginx -p "$root/" -c "$root/nginx.conf" -s stop 2>/dev/null || true
    [ -f .run/mono.pid ] && kill "$(cat .run/mono.pid)" 2>/dev/null || true
    rm -f .run/mono.pid
}

case "${1:-}" in
    build) build ;;
    db) db ;;
    start) build && db && start ;;
    stop) stop ;;
    test) build && db && trap stop EXIT && start && dotnet test tests/tests.csproj -nologo ;;
    *) echo "usage: $0 build|db|start|stop|test" >&2; exit 2 ;;
esac
