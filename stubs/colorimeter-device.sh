#!/usr/bin/env bash
# Stand-in for the colorimeter itself (see README.md): it streams reading lines into a named pipe
# the way the instrument streams them over its serial port, one about every 200 ms, for the
# System.IO.Ports stand-in in stubs/SerialPort.cs to read. The line sent is the first line of the
# input file, which may be changed while this runs ("TR08765", "AG0523", "cal"); while that file
# is empty nothing is sent, so the connector sees the device go quiet.
# Usage: colorimeter-device.sh PIPE INPUT, with PIPE in the folder that COLORIMETER_PORTS names.
set -u
pipe=$1
input=$2
[ -p "$pipe" ] || mkfifo "$pipe" || exit 1
# A port closed by the program between two lines must not end the device.
trap '' PIPE
while true; do
	# Opening the pipe waits until the program has the port open; the line is read after that.
	{ line=$(head -n 1 "$input" 2>/dev/null); [ -z "$line" ] || printf '%s\n' "$line"; } > "$pipe"
	sleep 0.2
done
