#!/usr/bin/env bash
# Stops what scripts/start-site.sh started.
cd "$(dirname "$0")/.."
RUN=$(pwd)/run
[ -f "$RUN/nginx/nginx.pid" ] && kill "$(cat "$RUN/nginx/nginx.pid")" 2>/dev/null
[ -f "$RUN/fastcgi.pid" ] && kill -- -"$(cat "$RUN/fastcgi.pid")" 2>/dev/null
pkill -f "fastcgi-mono-server4.exe /applications=/:$(pwd)/web/" 2>/dev/null
mariadb-admin --socket="$RUN/mysql.sock" shutdown 2>/dev/null
rm -f "$RUN/fastcgi.pid"
true
