#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono.
# Usage: bash test.sh   (needs a display: run it under `xvfb-run -a` where there is none)
set -euo pipefail
cd "$(dirname "$0")"
source ./monoenv.sh
dotnet build -nologo -v q tests/EleInvoicePrint.Tests/EleInvoicePrint.Tests.csproj -c Debug
out=tests/EleInvoicePrint.Tests/bin/Debug/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
rm -f "$out/results.xml"
# From the output folder, as the program runs from its own folder (its databases are in db/ there).
run() { (cd "$out" && timeout 600 mono "$runner" EleInvoicePrint.Tests.dll -noshadow -parallel none -xml results.xml | tee results.txt; exit ${PIPESTATUS[0]}); }
run
rc=$?
if [ ! -s "$out/results.xml" ]; then
    # a run that hangs, or that Mono's native code ends (see README), is made once more
    echo "The test run hung or died before its end (exit code $rc); running it once more"
    rm -f "$out/results.xml"
    run
    rc=$?
fi
set -e
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $rc
