#!/usr/bin/env bash
# Builds everything (native stand-ins, the solution) and runs all the tests under Mono and Xvfb.
# Usage: ./build.sh          build and test
#        ./build.sh build    build only
set -euo pipefail
cd "$(dirname "$0")"
stubs/build.sh
dotnet build SwfConverter.slnx -nologo -v q
[ "${1:-}" = build ] && exit 0
# The runner is copied beside the tests, so that Application.StartupPath is their folder, where
# the program's runtime files are.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* tests/bin/Debug/
# The native stand-ins and the browser / file manager stand-ins (see README).
export LD_LIBRARY_PATH="$PWD/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$PWD/stubs/bin:$PATH" FONTCONFIG_FILE="$PWD/fonts.conf"
cd tests/bin/Debug
status=0
# A fresh home, as a new user's: the program makes its default folders in the documents folder.
HOME="$(mktemp -d)" MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain -parallel none | tee /tmp/swfconverter-tests.log || status=$?
# The plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/echo "Tests: $((\1-\2-\3-\4)) passed, $((\2+\3)) failed, \4 skipped"/p' /tmp/swfconverter-tests.log | sh
exit $status
