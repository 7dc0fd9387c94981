#!/usr/bin/env bash
# Builds every part and runs every test: the net10.0 tests by dotnet test, the net48 tests by
# xunit's console runner under Mono and xvfb-run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FenneVia.slnx
dotnet test FenneVia.slnx --no-build
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/FenneVia.Demos.Tests/bin/Debug/net48/FenneVia.Demos.Tests.dll \
  tests/FenneVia.Desktop.Tests/bin/Debug/net48/FenneVia.Desktop.Tests.dll -noshadow
