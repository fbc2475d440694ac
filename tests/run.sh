#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's net48 console under Mono,
# in a virtual X display (Windows Forms needs one).
set -eo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/PM3.Tests -c Release -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/PM3.Tests/bin/Release/net48/PM3.Tests.dll -noshadow -noappdomain "$@"
