#!/usr/bin/env bash
# Starts Calculation under Mono from its build output (bin/Debug/net48), with the controller
# stand-in stubs/device/devicestub.py in Calculation mode (it answers DC) on a pseudo-terminal
# linked as COM5 there, and Config/sp.xml pointed at that port. Build first:
#   flock /tmp/belredor-build.lock dotnet build Calculation/Calculation.csproj
# then, with an X display (or under Xvfb: xvfb-run -a Calculation/run.sh):
#   Calculation/run.sh
# CALC_PORT=COMn picks another name. Every frame the stand-in receives goes to device.log in the
# output folder. Mono's SerialPort.GetPortNames lists /dev/ttyS*, so for the auto-find the pty is
# also linked as /dev/ttySn while the program runs (when that name is free and may be made).
set -u
here=$(cd "$(dirname "$0")" && pwd -P)
cd "$here/bin/Debug/net48" || { echo "build Calculation first" >&2; exit 1; }
port=${CALC_PORT:-COM5}
rm -f stub.out
python3 "$here/../stubs/device/devicestub.py" --mode calc --link "$port" --log device.log > stub.out 2>&1 &
stub=$!
for i in $(seq 50); do grep -q ready stub.out 2>/dev/null && break; sleep 0.1; done
sed -i "s#<PortName>.*</PortName>#<PortName>$port</PortName>#" Config/sp.xml
dev=/dev/ttyS${port#COM}
made=
if [ ! -e "$dev" ] && ln -s "$(readlink "$port")" "$dev" 2>/dev/null; then made=1; fi
MONO_IOMAP=all LD_PRELOAD="$PWD/libptyshim.so" mono "$PWD/Calculation.exe" "$@"
status=$?
# The language switch restarts the program as a new process (Mono starts it by the full paths of
# mono and the exe); the stand-in stays while this folder's exe runs.
while ps -eo args | awk -v exe="$PWD/Calculation.exe" '$2 == exe { found = 1 } END { exit !found }'; do sleep 1; done
kill "$stub"
[ -n "$made" ] && rm -f "$dev"
exit $status
