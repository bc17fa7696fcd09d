#!/usr/bin/env bash
# Starts the program (build it first with ./build.sh build) under Mono, with the stand-ins of
# stubs/ on the library path and PATH; under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$PWD/stubs/bin:$PATH" FONTCONFIG_FILE="$PWD/fonts.conf" MONO_IOMAP=all
app=004_daltavikclient/bin/Debug/daltavikclient.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$app" "$@"; else exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$app" "$@"; fi
