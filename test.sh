#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, and runs the tests under Mono and Xvfb.
set -eu
cd "$(dirname "$0")"
dotnet build tests/Zaltezo.Tests -v q -nologo
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
# A home of their own: Mono's file dialogs keep a recently-used list there.
home=$(mktemp -d)
HOME=$home MONO_IOMAP=all xvfb-run -a mono "$runner" tests/Zaltezo.Tests/bin/Debug/net48/Zaltezo.Tests.dll -noshadow "$@"
