#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono in Xvfb, with a throw-away home folder so
# that the program's settings and device folders of the tests stay out of the real one.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build NotifyMe.sln -c Debug -nologo -v quiet
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# The stand-ins that the tests start listen on a free loopback port, written into the settings.
PORT="$(/usr/bin/python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
sed -i "s#http://127.0.0.1:[0-9]*/#http://127.0.0.1:$PORT/#" tests/NotifyMe.Tests/bin/Debug/net48/NotifyMe.Tests.dll.config
TEST_HOME="$(mktemp -d)"
trap 'rm -rf "$TEST_HOME"' EXIT
HOME="$TEST_HOME" MONO_IOMAP=all xvfb-run -a mono "$RUNNER" tests/NotifyMe.Tests/bin/Debug/net48/NotifyMe.Tests.dll -noshadow "$@"
