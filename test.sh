#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono with the stand-ins, as start.sh sets them up.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
"$top/build.sh"
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)
"$top/start.sh" mono "$runner" "$top/tests/bin/Debug/tests.dll" -parallel none -noshadow "$@"
