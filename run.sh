#!/usr/bin/env bash
# ./run.sh start : PostgreSQL (127.0.0.1), db/ loaded, build, mono-fastcgi-server4 behind nginx at http://localhost:$WEB_PORT/
# ./run.sh test  : start, then build and run the tests against the started site
# ./run.sh stop  : stop what start started
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
WEB_PORT=${WEB_PORT:-8080}; FCGI_PORT=${FCGI_PORT:-9001}; PG_PORT=${PG_PORT:-55432}
DATA=$ROOT/.data; PG=$DATA/pg; PGBIN=/usr/lib/postgresql/15/bin
export MONO_IOMAP=all SITE_URL=http://localhost:$WEB_PORT
export DB="Host=127.0.0.1;Port=$PG_PORT;Database=portal;Username=postgres"

stop() {
  [ -f "$DATA/nginx.pid" ] && kill "$(cat "$DATA/nginx.pid")" 2>/dev/null || true
  [ -f "$DATA/fcgi.pid" ] && kill "$(cat "$DATA/fcgi.pid")" 2>/dev/null || true
  [ -d "$PG" ] && runuser -u postgres -- $PGBIN/pg_ctl -D "$PG" -m fast stop >/dev/null 2>&1 || true
  rm -f "$DATA/nginx.pid" "$DATA/fcgi.pid"
}

start() {
  stop
  mkdir -p "$DATA/nginx-tmp"
  if [ ! -f "$PG/PG_VERSION" ]; then
    mkdir -p "$PG" && chown postgres "$PG" && chmod 700 "$PG"
    runuser -u postgres -- $PGBIN/initdb -D "$PG" --auth=trust -E UTF8 >/dev/null
  fi
  runuser -u postgres -- $PGBIN/pg_ctl -D "$PG" -o "-p $PG_PORT -k $PG -c listen_addresses=127.0.0.1" -l "$PG/server.log" -w start >/dev/null
  psql -h 127.0.0.1 -p $PG_PORT -U postgres -qc "DROP DATABASE IF EXISTS portal" -c "CREATE DATABASE portal" >/dev/null
  for f in "$ROOT"/db/*.sql; do psql -h 127.0.0.1 -p $PG_PORT -U postgres -d portal -q -v ON_ERROR_STOP=1 -v web_port=$WEB_PORT -f "$f" >/dev/null; done
  cat > "$ROOT/src/local.config" <<CFG
<connectionStrings><add name="ConnectionString" connectionString="$DB" /></connectionStrings>
CFG
  cat > "$ROOT/src/site.config" <<CFG
<appSettings><add key="SiteUrl" value="http://127.0.0.1:$WEB_PORT" /></appSettings>
CFG
  (cd "$ROOT/src" && dotnet build -nologo -v q >/dev/null)
  sed -e "s#@ROOT@#$ROOT#g; s#@DATA@#$DATA#g; s#@WEB_PORT@#$WEB_PORT#g; s#@FCGI_PORT@#$FCGI_PORT#g" "$ROOT/conf/nginx.conf" > "$DATA/nginx.conf"
  (cd "$ROOT/src"; nohup mono /usr/lib/mono/4.5/fastcgi-mono-server4.exe --applications=/:"$ROOT/src" --socket=tcp:127.0.0.1:$FCGI_PORT > "$DATA/fcgi.log" 2>&1 & echo $! > "$DATA/fcgi.pid")
  (nohup nginx -c "$DATA/nginx.conf" > "$DATA/nginx.log" 2>&1 &)
  for i in $(seq 1 120); do
    [ "$(curl -s -o /dev/null -w "%{http_code}" -m 120 "$SITE_URL/Login.aspx")" = 200 ] && break; sleep 1
  done
  echo "site: $SITE_URL/"
}

case "$1" in
  start) start ;;
  stop) stop ;;
  test) start; cd "$ROOT/tests" && dotnet test -nologo 2>&1 | tee "$DATA/test.log"; status=${PIPESTATUS[0]}; exit $status ;;
  *) echo "usage: $0 start|stop|test"; exit 2 ;;
esac
