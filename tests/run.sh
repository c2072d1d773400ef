#!/bin/sh
# Builds and runs the tests under Xvfb. The radio tests talk to the stand-in radio over a pty:
# the shim that lets Mono's SerialPort open a pty (stubs/ptyshim.c) is built and preloaded first.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -O2 -o stubs/ptyshim.so stubs/ptyshim.c -ldl
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyshim.so" xvfb-run -a -s "-screen 0 1400x1000x24" dotnet test tests/ZALRIVIAEvriRix.Tests "$@"
