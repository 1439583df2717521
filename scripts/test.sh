#!/usr/bin/env bash
# Installs, builds and runs all the tests against the stand-ins, on a new database.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
mkdir -p run
rm -rf run/testdata
DATA="$PWD/run/testdata"
source scripts/services.sh
dotnet test tests/JALVONOR.Tests/JALVONOR.Tests.csproj -nologo -v q --logger "trx;LogFileName=results.trx" --results-directory run/results "$@"
