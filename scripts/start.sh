#!/usr/bin/env bash
# Installs, builds and starts the program with the stand-ins, on the database in data/.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
mkdir -p run data
DATA="$PWD/data"
source scripts/services.sh
cd src/bin/Debug/net48
mono JALVONOR.exe
