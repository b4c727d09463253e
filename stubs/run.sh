#!/usr/bin/env bash
# Starts the radar unit stand-in on a socat pseudo-terminal pair (the program's end linked as
# /dev/ttyUSB0, where SerialPort.GetPortNames finds it; its own Wi-Fi side on 127.0.0.2:20000),
# then ETC79GHz with the modem-line stand-in preloaded and its Wi-Fi unit address set to the
# stand-in. Extra arguments go to the stand-in,
# e.g. --image /tmp/received.bin. Needs DISPLAY (or run it under xvfb-run -a).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
gcc -shared -fPIC -O2 -o "$root/stubs/modemlines/modemlines.so" "$root/stubs/modemlines/modemlines.c" -ldl
dotnet build "$root/src/ETC79GHz.csproj" -nologo -v q
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=/tmp/radarunit-tty &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
sleep 0.5
python3 "$root/stubs/radarunit/radarunit.py" --port /tmp/radarunit-tty --udp 127.0.0.2:20000 "$@" &
cd "$root/src/bin/Debug/net48"
sed -i "s/>192.168.4.1</>127.0.0.2</" ETC79GHz.exe.config
LD_PRELOAD="$root/stubs/modemlines/modemlines.so" mono ETC79GHz.exe
