#!/bin/bash
# Stand-in for Microsoft SQL Server, used only on machines without it: stops the TDS stand-in
# started by start.sh on PORT (PostgreSQL keeps running).  Usage: stubs/sqlserver/stop.sh PORT
PORT=${1:?usage: stop.sh PORT}
PIDFILE=/tmp/kiemtra-sqlserver-$PORT.pid
[ -f "$PIDFILE" ] || exit 0
PID=$(cat "$PIDFILE")
# a PID file kept across a restart may name another process by then
if grep -qs SqlServerStandIn "/proc/$PID/cmdline" && kill "$PID" 2>/dev/null; then
  for _ in $(seq 50); do kill -0 "$PID" 2>/dev/null || break; sleep 0.1; done
fi
rm -f "$PIDFILE"
