#!/usr/bin/env bash
# Build, test and start the client with its stand-ins (see README.md).
#   ./run.sh build            build everything (the native stand-ins with gcc, the rest with dotnet)
#   ./run.sh test             build, then run the tests under xvfb
#   ./run.sh server [port]    start the web service stand-in in the foreground
#   ./run.sh client [port]    start the server stand-in in the background, then the client
#   ./run.sh classic [port]   the same for the classic client
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
CMD="${1:-test}"
PORT="${2:-8931}"
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
RUNDIRS=("$ROOT/VelmeRel.Client/bin/Debug" "$ROOT/tests/VelmeRel.Tests/bin/Debug")

build() {
    mkdir -p "$ROOT/stubs/Native/out"
    for lib in user32 User32 winmm; do
        [ -f "$ROOT/stubs/Native/winapi.c" ] || continue
        gcc -shared -fPIC -o "$ROOT/stubs/Native/out/lib$lib.so" "$ROOT/stubs/Native/winapi.c"
    done
    dotnet build "$ROOT/VelmeRel.slnx" -nologo -v q
    local host="$ROOT/stubs/Host/bin/Debug/HostStandIn.exe"
    for dir in "${RUNDIRS[@]}"; do
        [ -d "$dir" ] && [ -f "$host" ] || continue
        mkdir -p "$dir/Activator"
        for name in Regsvr32.exe explorer.exe update.exe Activator/Start.exe Activator/haspdinst.exe; do
            cp "$host" "$dir/$name"
        done
    done
}

xrun() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi
}

export LD_LIBRARY_PATH="$ROOT/stubs/Native/out${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all

case "$CMD" in
    build)
        build ;;
    test)
        build
        cd "$ROOT/tests/VelmeRel.Tests/bin/Debug"
        xrun mono "$NUGET/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" VelmeRel.Tests.dll -noshadow -parallel none ;;
    server)
        exec mono "$ROOT/stubs/Server/bin/Debug/ServerStandIn.exe" "$PORT" ;;
    client|classic)
        mono "$ROOT/stubs/Server/bin/Debug/ServerStandIn.exe" "$PORT" &
        SERVER=$!
        trap 'kill $SERVER' EXIT
        for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.1; done
        cd "$ROOT/VelmeRel.Client/bin/Debug"
        ARGS=()
        [ "$CMD" = classic ] && ARGS=(classic)
        http_proxy="http://127.0.0.1:$PORT" xrun mono VelmeRel.Client.exe "${ARGS[@]}" ;;
    *)
        echo "usage: $0 build|test|server [port]|client [port]|classic [port]" >&2; exit 2 ;;
esac
