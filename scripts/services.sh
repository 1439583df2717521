#!/usr/bin/env bash
# Sourced by start.sh and test.sh: starts the stand-ins (SQL Server, report service, its FTP
# server) and, where there is no display, Xvfb with openbox. stop_services ends them all.
# DATA is the SQL Server stand-in's data folder; a new one gets sql/JALVONORMaster.sql.
pids=()
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export FTP_DIR="$ROOT/run/ftp"
mkdir -p "$FTP_DIR"

init=""
[ -f "$DATA/JALVONORMaster.db" ] || init="$ROOT/sql/JALVONORMaster.sql"
dotnet "$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" "$DATA" $init > "$ROOT/run/sqlserver.log" 2>&1 &
pids+=($!)
/usr/bin/python3 -m pyftpdlib -p 21 -u reporting -P '<ftp-password>' -d "$FTP_DIR" -w > "$ROOT/run/ftp.log" 2>&1 &
pids+=($!)
mono "$ROOT/stubs/ReportServer/bin/Debug/net48/ReportServer.exe" "$FTP_DIR" > "$ROOT/run/reportserver.log" 2>&1 &
pids+=($!)

if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  Xvfb :99 -screen 0 1280x1024x24 > /dev/null 2>&1 &
  pids+=($!)
  sleep 1
  openbox > /dev/null 2>&1 &
  pids+=($!)
fi

stop_services() {
  kill "${pids[@]}" 2>/dev/null || true
  wait 2>/dev/null || true
}
trap stop_services EXIT

for i in $(seq 1 60); do
  grep -q listening "$ROOT/run/sqlserver.log" && grep -q listening "$ROOT/run/reportserver.log" && break
  sleep 0.5
done
export MONO_IOMAP=all
