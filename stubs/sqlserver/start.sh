#!/bin/bash
# Stand-in for Microsoft SQL Server, used only on machines without it: starts PostgreSQL
# (cluster in /tmp/kiemtra-pg, port 54329, socket in /tmp) and the TDS stand-in in front of it.
# Usage: stubs/sqlserver/start.sh PORT PGDB [--reset]   (idempotent; run from anywhere, as root)
set -euo pipefail
PORT=${1:?usage: start.sh PORT PGDB [--reset]}
PGDB=${2:?usage: start.sh PORT PGDB [--reset]}
RESET=${3:-}
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
PGBIN=/usr/lib/postgresql/15/bin
PGDATA=/tmp/kiemtra-pg
PGPORT=54329
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

# (1) PostgreSQL; when it does not answer, the lock files of a server that is gone are removed first
#     (a /tmp kept across a restart keeps them, and their PID may belong to another process by then)
if ! "$PGBIN/pg_isready" -q -h /tmp -p "$PGPORT"; then
  if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"; chown postgres: "$PGDATA" 2>/dev/null || true
    as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >/dev/null
  fi
  rm -f "$PGDATA/postmaster.pid" "/tmp/.s.PGSQL.$PGPORT.lock"
  as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w -t 60 start \
    -o "-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1" >/dev/null
fi

# (2) the stand-in
dotnet build "$HERE/SqlServerStandIn.csproj" -c Release -nologo -v q -clp:ErrorsOnly >/dev/null \
  || { dotnet build "$HERE/SqlServerStandIn.csproj" -c Release -nologo -v q -clp:ErrorsOnly; exit 1; }
LOG=/tmp/kiemtra-sqlserver-$PORT.log
PIDFILE=/tmp/kiemtra-sqlserver-$PORT.pid
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }
if [ "$RESET" = --reset ]; then "$HERE/stop.sh" "$PORT"; fi
if listening; then exit 0; fi
cd "$ROOT"
nohup dotnet "$HERE/bin/Release/net10.0/SqlServerStandIn.dll" --port "$PORT" \
  --pg "Host=/tmp;Port=$PGPORT;Username=postgres;Database=$PGDB" \
  --db-dir db --sample-dir stubs/sqlserver/sample $RESET >"$LOG" 2>&1 &
echo $! >"$PIDFILE"
for _ in $(seq 120); do
  if listening; then exit 0; fi
  if ! kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then break; fi
  sleep 0.5
done
echo "SQL Server stand-in did not start on port $PORT; log $LOG:" >&2
tail -n 30 "$LOG" >&2
exit 1
