#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs all tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/ACLCleaner.Tests/ACLCleaner.Tests.csproj -nologo -v quiet -clp:ErrorsOnly
cd tests/ACLCleaner.Tests/bin/Debug/net48
mkdir -p eventlog
export MONO_IOMAP=all MONO_EVENTLOG_TYPE="local:$PWD/eventlog"
status=0
xvfb-run -a mono xunit.console.exe ACLCleaner.Tests.dll -noshadow -parallel none | tee xunit.log || status=$?
# xunit's summary line, "Total: N, Errors: N, Failed: N, Skipped: N", as "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.log |
  awk '{ printf "%d passed, %d failed\n", $1 - $2 - $3 - $4, $2 + $3 }'
exit $status
