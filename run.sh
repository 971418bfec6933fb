#!/usr/bin/env bash
# ./run.sh        builds the solution and starts the site on http://127.0.0.1:$PORT/ (Ctrl-C stops it)
# ./run.sh test   the same start, then all tests against it; stops what it started
# Needs the apt packages that README.md names. MariaDB is started if it isn't running.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${PORT:-8080}
FCGI=${FCGI_PORT:-9000}
TMP=$(mktemp -d)
export MONO_IOMAP=all

# The database: start MariaDB, create the database and its user if missing, load the schema.
if ! mysqladmin --silent ping >/dev/null 2>&1; then
  STARTED_DB=1
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --user=mysql >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin --silent ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot <<SQL
CREATE DATABASE IF NOT EXISTS leasing;
CREATE USER IF NOT EXISTS 'leasing'@'localhost' IDENTIFIED BY 'leasing';
CREATE USER IF NOT EXISTS 'leasing'@'127.0.0.1' IDENTIFIED BY 'leasing';
GRANT ALL ON leasing.* TO 'leasing'@'localhost';
GRANT ALL ON leasing.* TO 'leasing'@'127.0.0.1';
SQL
mysql -uroot leasing < Web/src/App_Data/schema.sql

dotnet build Leasing.sln -nologo -v q

# The host: fastcgi-mono-server4 behind nginx (stubs/host stands in for IIS).
stop() {
  [ -f "$TMP/nginx.pid" ] && kill "$(cat "$TMP/nginx.pid")" 2>/dev/null || true
  kill "$MONO_PID" 2>/dev/null || true
  wait 2>/dev/null || true
  [ -n "$STARTED_DB" ] && mysqladmin -uroot shutdown
  rm -rf "$TMP"
}
trap stop EXIT
fastcgi-mono-server4 /applications=/:"$ROOT/Web/src" /socket=tcp:127.0.0.1:$FCGI > "$TMP/mono.log" 2>&1 &
MONO_PID=$!
sed -e "s|@TMP@|$TMP|g" -e "s|@PORT@|$PORT|g" -e "s|@ROOT@|$ROOT/Web/src|g" -e "s|@FCGI@|$FCGI|g" \
  stubs/host/nginx.conf > "$TMP/nginx.conf"
nginx -c "$TMP/nginx.conf" -p "$TMP" &
for i in $(seq 120); do
  curl -s -o /dev/null -f "http://127.0.0.1:$PORT/Login" && break
  sleep 1
done
curl -s -o /dev/null -f "http://127.0.0.1:$PORT/Login" || { cat "$TMP/mono.log"; exit 1; }
echo "The site is up at http://127.0.0.1:$PORT/ (log in as admin / admin)"

if [ "$1" = test ]; then
  SITE_URL="http://127.0.0.1:$PORT" dotnet test tests/Tests.csproj -nologo
else
  wait
fi
