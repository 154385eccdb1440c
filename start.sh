#!/usr/bin/env bash
# Starts the program (or the command given) with its stand-ins: the filter server on 127.0.0.1,
# reached through http_proxy; issCutPic and xdg-open on the PATH; MONO_IOMAP=all; ~/Desktop made;
# Xvfb where there is no display; the program runs under the copy of Mono named after it (build.sh).
# Run ./build.sh first.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
port=${FILTER_PORT:-8765}
export PATH="$top/stubs/path:$PATH"
export MONO_IOMAP=all
export http_proxy="http://127.0.0.1:$port"
unset no_proxy NO_PROXY
mkdir -p "$HOME/Desktop"
mono "$top/stubs/filter-server/bin/Debug/filter-server.exe" "$port" > /dev/null 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
[ $# -gt 0 ] || set -- "$top/src/bin/Debug/两维码" "$top/src/bin/Debug/两维码.exe"
if [ -n "${DISPLAY:-}" ]; then
    "$@"
else
    xvfb-run -a -s "-screen 0 1280x1024x24" "$@"
fi
