#!/usr/bin/env bash
# Starts the program against the stand-in textbook server of this folder (see README.md here).
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$root/src/bin/Debug/net48"
[ -f "$bin/obroRen.exe" ] || dotnet build "$root/src/obroRen.csproj"
if ! (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; then
    python3 -m http.server --bind 127.0.0.1 8731 --directory "$root/stubs" >/dev/null 2>&1 &
    sleep 1
fi
[ -f "$bin/config.ini" ] || cp "$root/stubs/config.ini" "$bin/"
cd "$bin"
MONO_IOMAP=all exec mono obroRen.exe
