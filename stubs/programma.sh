#!/usr/bin/env bash
# Starts the program with its stand-ins: under the user's display, else under Xvfb.
set -e
radice=$(cd "$(dirname "$0")/.." && pwd)
cd "$radice"
bash stubs/installa.sh
bash stubs/avvia.sh
dotnet build src/JalteRio.csproj -nologo -v q
export ODBCINI="$radice/stubs/sara/odbc.ini" MONO_IOMAP=all
cd src/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
    exec mono JalteRio.exe
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono JalteRio.exe
fi
