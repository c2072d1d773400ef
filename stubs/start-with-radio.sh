#!/bin/sh
# Runs the program against the stand-in radio (stubs/radio.py, a stand-in, not the radio's
# firmware): builds the pty shim if needed, starts a socat pseudo-terminal pair and the stand-in
# on one end, points the program at the other end (Mono registry HKLM\Hardware\DeviceMap\SerialComm)
# and starts the program under Xvfb.
#
# usage: stubs/start-with-radio.sh [--radio-only] [radio options] [-- program arguments]
#   radio options go to stubs/radio.py (--state FILE, --password TEXT, --model TEXT, --version X.Y,
#   --band N, --isp-out FILE, --flash-kb N, --verbose).
#   --radio-only starts only the pty pair and the stand-in, prints the program's port path on the
#   first line of stdout and waits until it is terminated (SIGTERM/SIGINT), for tests.
# environment: RADIO_PORT (program's end, default /dev/ttyUSB_radio: a name Mono's
#   SerialPort.GetPortNames lists), RADIO_END (stand-in's end), PTYSHIM (the built shim).
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
port=${RADIO_PORT:-/dev/ttyUSB_radio}
end=${RADIO_END:-/tmp/radio-end-$$}
shim=${PTYSHIM:-$here/ptyshim.so}

radio_only=0
if [ "$1" = "--radio-only" ]; then radio_only=1; shift; fi
radio_args=""
while [ $# -gt 0 ] && [ "$1" != "--" ]; do radio_args="$radio_args $1"; shift; done
[ "$1" = "--" ] && shift

if [ ! -f "$shim" ] || [ "$here/ptyshim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim.c" -ldl
fi

socat_pid=""; radio_pid=""
cleanup() {
    [ -n "$radio_pid" ] && kill "$radio_pid" 2>/dev/null && wait "$radio_pid" 2>/dev/null
    [ -n "$socat_pid" ] && kill "$socat_pid" 2>/dev/null && wait "$socat_pid" 2>/dev/null
    true
}
trap cleanup EXIT
trap 'exit 0' TERM INT

socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$end" &
socat_pid=$!
i=0
while [ ! -e "$port" ] || [ ! -e "$end" ]; do
    i=$((i + 1)); [ $i -gt 100 ] && { echo "socat did not make $port and $end" >&2; exit 1; }
    sleep 0.05
done
# shellcheck disable=SC2086
python3 "$here/radio.py" --port "$end" --hold "$port" $radio_args &
radio_pid=$!

if command -v csharp >/dev/null; then
    csharp -e "var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(\"Hardware\\\\DeviceMap\\\\SerialComm\"); k.SetValue(\"radio\", \"$port\"); k.Close();"
else    # the same value in Mono's registry store, written directly
    reg=/etc/mono/registry/LocalMachine/hardware/devicemap/serialcomm
    mkdir -p "$reg"
    printf '<values>\n<value name="radio"\ntype="string">%s</value>\n</values>\n' "$port" > "$reg/values.xml"
fi

if [ $radio_only = 1 ]; then
    echo "$port"
    wait "$radio_pid"
else
    cd "$root"
    MONO_IOMAP=all LD_PRELOAD="$shim" xvfb-run -a mono bin/Debug/net48/ZALRIVIAEvriRix.exe "$@"
fi
