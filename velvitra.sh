#!/usr/bin/env bash
# Builds and checks the program on Debian under Mono.
#   ./velvitra.sh test    builds everything and runs the tests under Xvfb
#   ./velvitra.sh start   starts the logger stand-in on /tmp/velvitra-logger, then the program
# Both install the Debian packages they need when missing and compile the pty shim
# (stubs/ptyshim.c), which is preloaded so that Mono's SerialPort opens a pseudo-terminal.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for pkg in mono-devel libmono-system-windows-forms4.0-cil gcc xvfb; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"
done
if [ -n "$missing" ]; then
    sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing
fi
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -Wall -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
shim="$PWD/stubs/bin/ptyshim.so"

case "${1:-test}" in
    test)
        xvfb-run -a env LD_PRELOAD="$shim" dotnet test tests
        ;;
    start)
        dotnet build src
        dotnet build stubs
        port=/tmp/velvitra-logger
        mono stubs/bin/Debug/net48/LoggerStandIn.exe "$port" --image "$port.bin" &
        logger=$!
        trap 'kill $logger' EXIT
        for _ in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done
        echo "Type $port into the port box and press Connect; firmware updates land in $port.bin"
        LD_PRELOAD="$shim" mono src/bin/Debug/net48/VelviTra.exe
        ;;
    *)
        echo "usage: $0 test|start" >&2
        exit 2
        ;;
esac
