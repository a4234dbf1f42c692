#!/bin/bash
# Builds and starts RenmeVex (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
dotnet build RenmeVex/RenmeVex.csproj -nologo -v q
cd bin
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono RenmeVex.exe "$@"; fi
exec mono RenmeVex.exe "$@"
