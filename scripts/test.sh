#!/bin/bash
# Builds every part, loads a fresh schema, starts the site (scripts/start.sh) and runs the tests.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
dotnet build Program.slnx -nologo -v q
scripts/db.sh reset
scripts/start.sh
dotnet test tests/Tests.csproj --no-build -nologo "$@"
