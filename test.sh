#!/usr/bin/env bash
# Builds every part and runs every test.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FenneVia.slnx
dotnet test FenneVia.slnx --no-build
