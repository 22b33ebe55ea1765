#!/bin/sh
# Builds everything, puts the program's data files in place and runs the tests under Mono and Xvfb.
cd "$(dirname "$0")"
dotnet build -v q PlantMonitor.sln || exit 1
./start.sh --install || exit 1
HOME=$(mktemp -d) MONO_IOMAP=all xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/bin/Debug/net48/Tests.dll "$@" > tests.log 2>&1
rc=$?
cat tests.log
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3/p' tests.log | tail -1 |
    { read total errors failed; echo "$((total - failed)) passed, $failed failed"; }
exit $rc
