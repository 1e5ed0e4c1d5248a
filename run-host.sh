#!/usr/bin/env bash
# Starts the board stand-in (stubs/OCTBoards) on the ports of 003_OCTHost/App.config, then the OCT
# host: on the display in $DISPLAY, else under Xvfb. The stand-in ends with the host.
# Build first: dotnet build OCT.sln
set -euo pipefail
cd "$(dirname "$0")"
coproc STANDIN { exec mono stubs/OCTBoards/bin/Debug/net48/OCTBoards.exe --tcp 40:47000 --tcp 41:47010 --tcp 42:47020 --tcp 43:47030; }
trap 'kill $STANDIN_PID 2>/dev/null' EXIT
read -r READY <&"${STANDIN[0]}"   # "ready" once the boards listen
if [ -n "${DISPLAY:-}" ]; then
    mono 003_OCTHost/bin/Debug/net48/OCTHost.exe
else
    xvfb-run -a mono 003_OCTHost/bin/Debug/net48/OCTHost.exe
fi
