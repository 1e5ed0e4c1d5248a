#!/usr/bin/env bash
# Starts the board stand-in (stubs/OCTBoards) on the ports of OCTHost/App.config, then the OCT
# host: on the display in $DISPLAY, else under Xvfb. The stand-in ends with the host.
# With --rs232 the stand-in also plays an RS232 engine (40) on a pty pair made with socat, whose
# host end is /dev/ttyUSB40 (/dev must be writable); Mono's SerialPort opens it through
# stubs/ptymodem, built here and mapped for the host in a copy of Mono's config (MONO_CONFIG).
# Build first: dotnet build OCT.sln
set -euo pipefail
cd "$(dirname "$0")"
HOST=OCTHost/bin/Debug/net48
SERIAL=()
if [ "${1:-}" = "--rs232" ]; then
    gcc -shared -fPIC -O2 -o $HOST/libptymodem.so stubs/ptymodem/ptymodem.c -Wl,--no-as-needed -lMonoPosixHelper -ldl
    sed 's|dll="MonoPosixHelper" target="[^"]*"|dll="MonoPosixHelper" target="'"$PWD/$HOST"'/libptymodem.so"|' /etc/mono/config > $HOST/mono-config
    socat pty,raw,echo=0,link=/tmp/oct-board pty,raw,echo=0,link=/dev/ttyUSB40 &
    SOCAT=$!
    trap 'kill $SOCAT' EXIT
    for i in $(seq 50); do [ -e /tmp/oct-board ] && [ -e /dev/ttyUSB40 ] && break; sleep 0.1; done
    SERIAL=(--serial 40:/tmp/oct-board)
fi
coproc STANDIN { exec mono stubs/OCTBoards/bin/Debug/net48/OCTBoards.exe --tcp 40:47000 --tcp 41:47010 --tcp 42:47020 --tcp 43:47030 "${SERIAL[@]}"; }
trap 'kill $STANDIN_PID ${SOCAT:-} 2>/dev/null' EXIT
read -r READY <&"${STANDIN[0]}"   # "ready" once the boards listen
[ -z "${SOCAT:-}" ] || export MONO_CONFIG=$PWD/$HOST/mono-config
if [ -n "${DISPLAY:-}" ]; then
    mono $HOST/OCTHost.exe
else
    xvfb-run -a mono $HOST/OCTHost.exe
fi
