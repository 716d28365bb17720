#!/usr/bin/env bash
# Starts the tool against the stand-in for the evaluation board and its serial cable: builds what is
# missing, makes the virtual serial port (a socat pty pair; the tool's end is /dev/ttyUSB-ANSG), starts the
# board stand-in for IC on the other end, runs the tool, and stops socat and the board when the tool exits.
# Usage (from anywhere): stubs/board/start.sh ANSG04|ANSG06|ANSG08   (headless: xvfb-run -a stubs/board/start.sh ANSG08)
set -e
IC=${1:?usage: $0 ANSG04|ANSG06|ANSG08}
cd "$(dirname "$0")/../.."
BOARD=stubs/board/bin/Debug/net48/Board.exe
SHIM=stubs/board/bin/ptyshim.so
PORT=/tmp/ttyANSG-board.$$

[ -f src/bin/Debug/net48/ANSG_Series_UI.exe ] && [ -f $BOARD ] || dotnet build ANSG_Series_UI.sln
[ -f $SHIM ] || { mkdir -p stubs/board/bin && cc -shared -fPIC -o $SHIM stubs/board/ptyshim.c -ldl; }

socat pty,raw,echo=0,link=/dev/ttyUSB-ANSG pty,raw,echo=0,link=$PORT &
SOCAT_PID=$!
trap 'kill $BOARD_PID $SOCAT_PID 2>/dev/null' EXIT
while [ ! -e $PORT ] || [ ! -e /dev/ttyUSB-ANSG ]; do sleep 0.1; done
mono $BOARD $IC $PORT &
BOARD_PID=$!

MONO_IOMAP=all LD_PRELOAD=$PWD/$SHIM mono src/bin/Debug/net48/ANSG_Series_UI.exe
