#!/usr/bin/env bash
# Starts the program (build it first with ./build.sh build) under Mono, with the stand-ins of
# stubs/ on the library path and PATH; under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$PWD/stubs/bin:$PATH" FONTCONFIG_FILE="$PWD/fonts.conf" MONO_IOMAP=all
app=daltavik.client/bin/Debug/daltavikclient.exe
# The update server stand-in, at the Url of the shipped UpdateList.xml.
python3 -m http.server 18370 --bind 127.0.0.1 --directory stubs/update-server > /dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
if [ -n "${DISPLAY:-}" ]; then mono "$app" "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" mono "$app" "$@"; fi
