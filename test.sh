#!/usr/bin/env bash
# Builds the tool, the reader stand-in and the tests, then runs the tests under Mono in a virtual
# X display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/Tests.csproj -c Debug -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
status=0
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -xml tests/bin/results.xml "$@" || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/bin/results.xml').getroot().find('assembly')
print(f"Tests: {int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {int(a.get('skipped'))} skipped")
PY
exit $status
