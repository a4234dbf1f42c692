#!/bin/bash
# Builds everything and runs the tests (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  xvfb-run -a mono "$runner" tests/bin/Tests.dll "$@"
else
  mono "$runner" tests/bin/Tests.dll "$@"
fi
