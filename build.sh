#!/usr/bin/env bash
# Builds the program, its tests and the stand-ins that are not .NET code.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q src/两维码.csproj
dotnet build -nologo -v q stubs/filter-server/filter-server.csproj
dotnet build -nologo -v q tests/tests.csproj
for out in src/bin/Debug tests/bin/Debug; do
    gcc -shared -fPIC -o "$out/libuser32.so" stubs/user32/user32.c
done
gcc -o stubs/path/issCutPic stubs/issCutPic/issCutPic.c
# The program runs under a copy of Mono named after it, so that its process is called 两维码, as the
# Exit menu expects (under plain mono it would be mono-sgen).
cp "$(readlink -f "$(command -v mono)")" src/bin/Debug/两维码
