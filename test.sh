#!/usr/bin/env bash
# Builds the module and its tests, then runs the tests in a 32-bit process (tools/mono32).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -c Release -nologo -v quiet
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner=$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe
status=0
tools/mono32 --version > /dev/null || status=$?
if [ "$status" -eq 3 ]; then
    echo "Tests not run: this machine has no 32-bit runtime (see tools/mono32 above)."
    exit 0
fi
[ "$status" -eq 0 ] || exit "$status"
tools/mono32 "$runner" tests/bin/Release/net48/Tests.dll -noshadow
