#!/usr/bin/env bash
# Builds the native stand-ins for the Windows DLLs into stubs/lib, where the start command and the
# tests find them (LD_LIBRARY_PATH); Mono maps "name.dll" to "libname.so".
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p lib
gcc -shared -fPIC -O2 -o lib/libshell32.so native/shell32.c -lgdiplus
gcc -shared -fPIC -O2 -o lib/libuser32.so native/user32.c -lX11
cp lib/libuser32.so lib/libUser32.so
gcc -shared -fPIC -O2 -o lib/liburlmon.so native/urlmon.c -lcurl
gcc -shared -fPIC -O2 -o lib/libreglib.so native/reglib.c
gcc -shared -fPIC -O2 -o lib/libttsMessageDll.so native/ttsMessageDll.c
gcc -shared -fPIC -O2 -o lib/libXSwfDec.so native/XSwfDec.c -lX11 -lz -lpthread
