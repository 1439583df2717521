#!/usr/bin/env bash
# Installs what the program, its stand-ins and its tests need on Debian, points reports.example
# at this machine, and builds everything.
set -euo pipefail
cd "$(dirname "$0")/.."

packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil
  libmono-system-servicemodel4.0a-cil libgdiplus xvfb openbox python3-pyftpdlib"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
grep -q "reports.example" /etc/hosts || echo "127.0.0.1 reports.example" >> /etc/hosts

dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo -clp:ErrorsOnly
dotnet build stubs/ReportServer/ReportServer.csproj -v q -nologo -clp:ErrorsOnly
dotnet build src/JALVONOR.csproj -v q -nologo -clp:ErrorsOnly
