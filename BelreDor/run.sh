#!/usr/bin/env bash
# Starts BelreDor under Mono from its build output (bin/Debug/net48), with the controller
# stand-in stubs/device/devicestub.py (--mode sp: serial on a pseudo-terminal linked as COM5 there,
# and --net: loopback TCP 5761/5762, UDP 5760) and Config/sp.xml pointed at that port
# (Config/tcp.xml holds 127.0.0.1). Build first:
#   flock /tmp/belredor-build.lock dotnet build BelreDor/BelreDor.csproj
# then, with an X display (or under Xvfb: xvfb-run -a -s "-screen 0 1280x1024x24" BelreDor/run.sh):
#   BelreDor/run.sh
# BELREDOR_PORT=COMn picks another name. Every frame the stand-in receives goes to device.log in
# the output folder. The auto brightness's light sensor answers on COM6 (BELREDOR_SENSOR), its DMX
# main unit on COM7 (BELREDOR_DMX). Mono's SerialPort.GetPortNames lists /dev/ttyS*, so for the
# dialogs that pick a port from that list (device password, DMX auto brightness, serial auto-find,
# the interactive board search) the controller's and the DMX unit's ptys are also linked as
# /dev/ttySn while the program runs (when that name is free and may be made). Draw Dot's map editor
# (PriraVia\PriraVia.exe, which is Calculation) gets a stand-in in Calculation mode on COM8
# (BELREDOR_DRAWDOT), its frames also in device.log, and PriraVia/Config/sp.xml pointed at it.
set -u
here=$(cd "$(dirname "$0")" && pwd -P)
cd "$here/bin/Debug/net48" || { echo "build BelreDor first" >&2; exit 1; }
port=${BELREDOR_PORT:-COM5}
sensor=${BELREDOR_SENSOR:-COM6}
dmx=${BELREDOR_DMX:-COM7}
drawdot=${BELREDOR_DRAWDOT:-COM8}
rm -f stub.out drawdot.out
python3 "$here/../stubs/device/devicestub.py" --mode sp --link "$port" --sensor "$sensor" --dmx "$dmx" --net --log device.log > stub.out 2>&1 &
stub=$!
python3 "$here/../stubs/device/devicestub.py" --mode calc --link "$drawdot" --log device.log > drawdot.out 2>&1 &
calc=$!
for i in $(seq 50); do grep -q ready stub.out 2>/dev/null && grep -q ready drawdot.out 2>/dev/null && break; sleep 0.1; done
sed -i "s#<PortName>.*</PortName>#<PortName>$port</PortName>#" Config/sp.xml
sed -i "s#<PortName>.*</PortName>#<PortName>$drawdot</PortName>#" PriraVia/Config/sp.xml
made=
for p in "$port" "$dmx"; do
    dev=/dev/ttyS${p#COM}
    if [ ! -e "$dev" ] && ln -s "$(readlink "$p")" "$dev" 2>/dev/null; then made="$made $dev"; fi
done
MONO_IOMAP=all LD_PRELOAD="$PWD/libptyshim.so" mono "$PWD/BelreDor.exe" "$@"
status=$?
# The language switch restarts the program as a new process (Mono starts it by the full paths of
# mono and the exe); the stand-ins stay while this folder's exe or its Draw Dot editor runs.
while ps -eo args | awk -v exe="$PWD/BelreDor.exe" -v dot="$PWD/PriraVia/PriraVia.exe" '$2 == exe || $2 == dot { found = 1 } END { exit !found }'; do sleep 1; done
kill "$stub" "$calc"
[ -n "$made" ] && rm -f $made
exit $status
