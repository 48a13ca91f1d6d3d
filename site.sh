#!/usr/bin/env bash
# The site's commands: build, start, stop, test (build, start, run the tests, stop).
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD

build() { dotnet build src/projEAD.csproj -nologo -v q; }

start() {
    mkdir -p .run
    stop
    MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 \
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
    start) build && start ;;
    stop) stop ;;
    test) build && start && trap stop EXIT && dotnet test tests/tests.csproj -nologo ;;
    *) echo "usage: $0 build|start|stop|test" >&2; exit 2 ;;
esac
