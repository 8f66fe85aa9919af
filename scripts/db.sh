#!/bin/bash
# MariaDB (own data folder .run/mariadb, 127.0.0.1:33061) and the SQL Server stand-in (stubs/SqlServer, 127.0.0.1:14330).
# Usage: scripts/db.sh start | reset | stop
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/.run
DATA=$RUN/mariadb
SOCK=$RUN/mariadb.sock
STUB=$ROOT/stubs/SqlServer
DLL=$STUB/bin/Release/net10.0/SqlServer.dll
SQL() { mariadb --no-defaults --socket="$SOCK" -uroot --default-character-set=utf8mb4 "$@"; }
alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

load() {
  SQL -e "DROP DATABASE IF EXISTS program; CREATE DATABASE program CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
  for f in "$ROOT"/SqlServerTask/sql/*.sql; do SQL program < "$f" || { echo "failed: $f" >&2; exit 1; }; done
}

start_db() {
  alive "$RUN/mariadb.pid" && return 0
  mkdir -p "$DATA"
  local fresh=
  if [ ! -d "$DATA/mysql" ]; then
    mariadb-install-db --no-defaults --user=root --datadir="$DATA" --lower-case-table-names=1 >"$RUN/mariadb-install.log" 2>&1
    fresh=1
  fi
  mariadbd --no-defaults --user=root --datadir="$DATA" --bind-address=127.0.0.1 --port=33061 \
    --socket="$SOCK" --pid-file="$RUN/mariadb.pid" --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --sql-mode=STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES \
    >"$RUN/mariadb.log" 2>&1 &
  for i in $(seq 60); do SQL -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
  SQL -e 'select 1' >/dev/null || { echo "MariaDB did not start, see $RUN/mariadb.log" >&2; exit 1; }
  if [ -n "$fresh" ]; then
    SQL -e "CREATE USER IF NOT EXISTS sqlstub@'127.0.0.1' IDENTIFIED BY 'sqlstub'; GRANT ALL ON program.* TO sqlstub@'127.0.0.1';"
    load
  fi
}

start_stub() {
  alive "$RUN/sqlserver.pid" && return 0
  if [ ! -f "$DLL" ] || [ -n "$(find "$STUB" -name '*.cs' -newer "$DLL")" ]; then
    dotnet build "$STUB/SqlServer.csproj" -c Release -nologo -v q >"$RUN/sqlserver-build.log" 2>&1 || { cat "$RUN/sqlserver-build.log" >&2; exit 1; }
  fi
  nohup dotnet "$DLL" >"$RUN/sqlserver.log" 2>&1 &
  echo $! >"$RUN/sqlserver.pid"
  for i in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && return 0; sleep 0.5; done
  echo "stand-in did not start, see $RUN/sqlserver.log" >&2; exit 1
}

stop_stub() {
  if alive "$RUN/sqlserver.pid"; then
    pid=$(cat "$RUN/sqlserver.pid"); kill "$pid"
    while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
  fi
  rm -f "$RUN/sqlserver.pid"
}

case "$1" in
  start) start_db; start_stub ;;
  reset) start_db; load; stop_stub; start_stub ;;
  stop)
    stop_stub
    if alive "$RUN/mariadb.pid"; then
      pid=$(cat "$RUN/mariadb.pid"); kill "$pid"
      while kill -0 "$pid" 2>/dev/null; do sleep 0.3; done
    fi ;;
  *) echo "usage: $0 start|reset|stop" >&2; exit 1 ;;
esac
