#!/bin/bash
# Starts the Dramevan server on 127.0.0.1: builds the site, then fastcgi-mono-server4 (the ASP.NET host) behind nginx.
#   bash 011_DramevanWeb/run-server.sh          start (PORT=8080 and FASTCGI_PORT=9000 unless set)
#   bash 011_DramevanWeb/run-server.sh stop     stop both
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
PORT="${PORT:-8080}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"
RUN="$ROOT/server/run"

stop() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
  rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}

if [ "${1:-}" = "stop" ]; then stop; exit 0; fi
stop

dotnet build "$ROOT/Dramevan.Web.csproj" -v q -nologo
mkdir -p "$RUN" "$ROOT/App_Data"
for f in nginx.conf dramevan.webapp; do
  sed -e "s|@ROOT@|$ROOT|g" -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@FASTCGI_PORT@|$FASTCGI_PORT|g" \
    "$ROOT/server/$f.in" > "$RUN/$f"
done

cd "$ROOT"
# ASP.NET runs shadow copies of bin/: the native libraries there (the licence-key library's stand-in) are found through this path
export LD_LIBRARY_PATH="$ROOT/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
nohup fastcgi-mono-server4 /appconfigfile="$RUN/dramevan.webapp" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" \
  /printlog=True /loglevels=Standard > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" -p "$RUN"

# wait until the site answers (the first request starts it)
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/" || true)
  [ "$code" != "000" ] && [ "$code" != "502" ] && break
  sleep 1
done
echo "Dramevan server on http://127.0.0.1:$PORT/ (logs in $RUN)"
