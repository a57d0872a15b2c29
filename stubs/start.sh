#!/usr/bin/env bash
# Starts the program with the gateway stand-in: socat links a pty at /dev/ttyUSB0 and runs
# stubs/gateway.py on it, anew each time the program opens the port, as a device that sends
# nothing while no one listens; the stand-in stops when the program ends. Arguments go to
# gateway.py (--panid, --channel, --network, --period).
cd "$(dirname "$0")/.." || exit 1
out=src/bin/Debug/net48
set -m
while :; do
    socat pty,link=/dev/ttyUSB0,raw,echo=0,wait-slave,pty-interval=0.02 EXEC:"python3 stubs/gateway.py${*:+ $*}" || sleep 1
done &
gateway=$!
set +m
MONO_IOMAP=all LD_PRELOAD="$PWD/$out/libptyfix.so" mono "$out/MultiPointMonitor.exe"
kill -- -"$gateway"
