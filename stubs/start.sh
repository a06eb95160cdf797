#!/usr/bin/env bash
# Starts the stand-ins (see README) that are not running yet:
#   SQL Server (stubs/sqlserver, PostgreSQL behind it), the update server (stubs/updateserver) and the
#   insurance portal (stubs/portal).
# With --test: the test ports from tests/App.config, fresh sample databases and fresh stand-in data.
set -euo pipefail
cd "$(dirname "$0")"
if [ "${1:-}" = "--test" ]; then
  SQL=14331 PGDB=kiemtra_test UPDATE=18090 PORTAL=18091 FRESH=1
else
  SQL=14330 PGDB=kiemtra UPDATE=18080 PORTAL=18081 FRESH=
fi

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# start_http NAME PORT COMMAND...: starts a small HTTP stand-in unless its port answers
start_http() {
  local name=$1 port=$2; shift 2
  local pid=/tmp/kiemtra-$name-$port.pid log=/tmp/kiemtra-$name-$port.log
  if [ -n "$FRESH" ] && [ -f "$pid" ]; then  # only its own stand-in: after a restart the PID may be another's
    grep -qs "$name/server.py" "/proc/$(cat "$pid")/cmdline" && kill "$(cat "$pid")" 2>/dev/null || true; rm -f "$pid"; sleep 0.5
  fi
  [ -n "$FRESH" ] && rm -f "/tmp/kiemtra-$name-$port.json"
  listening "$port" && return 0
  nohup "$@" >"$log" 2>&1 &
  echo $! >"$pid"
  for _ in $(seq 50); do listening "$port" && return 0; sleep 0.2; done
  echo "stand-in $name did not start on port $port:" >&2; tail "$log" >&2; return 1
}

sqlserver/start.sh "$SQL" "$PGDB" ${FRESH:+--reset}
start_http updateserver "$UPDATE" python3 updateserver/server.py "$UPDATE" "/tmp/kiemtra-updateserver-$UPDATE.json"
start_http portal "$PORTAL" python3 portal/server.py "$PORTAL" "/tmp/kiemtra-portal-$PORTAL.json"
