#!/usr/bin/env bash
# Builds everything, starts the site on a fresh database, runs all tests, and stops the site.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/stop-site.sh
rm -rf run
trap 'bash scripts/stop-site.sh' EXIT
bash scripts/start-site.sh
dotnet build radiant/Radiant.csproj -nologo -v q
dotnet test tests/Tests.csproj -nologo
