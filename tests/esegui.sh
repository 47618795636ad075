#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb, with the stand-ins started.
set -e
radice=$(cd "$(dirname "$0")/.." && pwd)
cd "$radice"
bash stubs/installa.sh
bash stubs/avvia.sh
dotnet build EvleTra.slnx -nologo -v q
export ODBCINI="$radice/stubs/sara/odbc.ini" MONO_IOMAP=all
pacchetti=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
risultati=$(mktemp --suffix=.xml)
esito=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$pacchetti/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/JalteRio.Tests/bin/Debug/net48/JalteRio.Tests.dll -parallel none -noshadow -xml "$risultati" || esito=$?
python3 - "$risultati" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $esito
