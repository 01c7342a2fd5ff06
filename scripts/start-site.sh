#!/usr/bin/env bash
# Builds the site and starts it on this machine: MariaDB (db/ loaded), fastcgi-mono-server4 and nginx on 127.0.0.1.
set -euo pipefail
cd "$(dirname "$0")/.."
ROOT=$(pwd)
RUN=$ROOT/run
PKGS="mono-devel mono-fastcgi-server4 nginx-light mariadb-server"
if ! dpkg -s $PKGS >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PKGS >/dev/null
fi
dotnet build RAD.csproj -nologo -v q
mkdir -p "$RUN/mail" "$RUN/nginx/tmp" web/eimg web/smallpic web/files web/Data

# MariaDB of this run, on 127.0.0.1:3307
if [ ! -d "$RUN/mysql/mysql" ]; then
    mariadb-install-db --user=root --datadir="$RUN/mysql" --auth-root-authentication-method=socket >"$RUN/mysql-install.log" 2>&1
fi
if ! mariadb-admin --socket="$RUN/mysql.sock" ping >/dev/null 2>&1; then
    mariadbd --user=root --datadir="$RUN/mysql" --socket="$RUN/mysql.sock" --port=3307 --bind-address=127.0.0.1 \
        --pid-file="$RUN/mysql.pid" --log-error="$RUN/mysql.log" --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci &
    for i in $(seq 60); do mariadb-admin --socket="$RUN/mysql.sock" ping >/dev/null 2>&1 && break; sleep 1; done
fi
SQL="mariadb --socket=$RUN/mysql.sock"
$SQL -e "CREATE DATABASE IF NOT EXISTS rad CHARACTER SET utf8mb4; CREATE USER IF NOT EXISTS 'rad'@'127.0.0.1' IDENTIFIED BY 'rad'; GRANT ALL ON rad.* TO 'rad'@'127.0.0.1';"
for f in db/sp/*.sql db/views.sql db/seed.sql; do
    [ -f "$f" ] && $SQL rad < "$f"
done

# mail goes into the run's pickup folder
cat > web/smtp.config <<XML
<smtp deliveryMethod="SpecifiedPickupDirectory" from="shop@localhost"><specifiedPickupDirectory pickupDirectoryLocation="$RUN/mail" /></smtp>
XML

# the site: fastcgi-mono-server4 on 127.0.0.1:9000 behind nginx on 127.0.0.1:8080
if [ ! -f "$RUN/fastcgi.pid" ] || ! kill -0 "$(cat "$RUN/fastcgi.pid")" 2>/dev/null; then
    (cd "$RUN" && setsid fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 & echo $! >"$RUN/fastcgi.pid")
fi
if [ ! -f "$RUN/nginx/nginx.pid" ] || ! kill -0 "$(cat "$RUN/nginx/nginx.pid")" 2>/dev/null; then
    nginx -p "$RUN/nginx/" -c "$ROOT/conf/nginx.conf" -e "$RUN/nginx/error.log"
fi
for i in $(seq 120); do
    code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/en/ || true)
    [ "$code" = 200 ] && break
    sleep 1
done
echo "The site is at http://127.0.0.1:8080/ (admin: http://127.0.0.1:8080/Dalnetra/Default.aspx)"
