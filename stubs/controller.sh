#!/usr/bin/env bash
# Stand-in for the controller board, a device that is not on these machines.
# Usage: controller.sh FILE [COMMAND...]
# Links two pseudo-terminals with socat, the program's end at /tmp/ttyVetGuard, and writes
# FILE's lines, each ended by CR LF, to the other end, all of them once a second, until stopped.
# First it builds ptyfix.so from ptyfix.c beside it, for the program to preload (LD_PRELOAD).
# With a COMMAND, it runs that command with the shim preloaded and stops when it ends.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$dir/ptyfix.so" "$dir/ptyfix.c" -ldl
rm -f /tmp/ttyVetGuard /tmp/ttyVetGuardBoard
socat PTY,link=/tmp/ttyVetGuard,raw,echo=0 PTY,link=/tmp/ttyVetGuardBoard,raw,echo=0 &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
while [ ! -e /tmp/ttyVetGuard ] || [ ! -e /tmp/ttyVetGuardBoard ]; do sleep 0.1; done
# the board's end stays open: socat stops when it is closed
exec 3>/tmp/ttyVetGuardBoard
while true; do sed 's/\r*$/\r/' "$1" >&3; sleep 1; done &
if [ $# -gt 1 ]; then
    shift
    LD_PRELOAD="$dir/ptyfix.so" "$@"
else
    wait
fi
