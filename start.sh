#!/bin/bash
# Starts the program against the control-panel stand-in on the port /dev/ttyUSB9.
#   bash start.sh [VERSION [T1 T2 T3 T4 IC]]     (default: 1.4.12 600 5 10 20 0x26)
# VERSION 1.4.12 is answered in the long form, 12 in the short one; a VERSION alone leaves the
# panel with no configuration. The panel writes what it receives and holds to panel.log.
cd "$(dirname "$0")"
bash build.sh || exit 1
socat pty,raw,echo=0,link=/dev/ttyUSB9 EXEC:"mono $PWD/stubs/Panel/bin/Debug/net48/Panel.exe $PWD/panel.log ${*:-1.4.12 600 5 10 20 0x26}" &
trap "kill $!" EXIT
export LD_PRELOAD=$PWD/stubs/ptyfix/ptyfix.so MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/TALLEREL.exe
else
    xvfb-run -a mono src/bin/Debug/net48/TALLEREL.exe
fi
