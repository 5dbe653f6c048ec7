#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; the last line is "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build EduClient.sln -nologo -v q || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
result=$(mktemp)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/EduClient.Tests.dll -noappdomain -xml "$result"
code=$?
count() { grep -o '<assembly [^>]*' "$result" | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | awk '{ s += $1 } END { print s + 0 }'; }
passed=$(count passed)
failed=$(( $(count failed) + $(count errors) ))
rm -f "$result"
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$code" -eq 0 ] && [ "${failed:-0}" -eq 0 ] && [ "${passed:-0}" -gt 0 ]
