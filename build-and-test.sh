#!/usr/bin/env bash
# Builds every part (the solution) and runs the tests with xunit's console runner under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PCIPEDHASim.sln
packages=${NUGET_PACKAGES:-$HOME/.nuget/packages}
# Mono's file dialog reopens the folder it last used, kept under HOME; the tests start from none.
# The tests run in the runner's own domain: under Mono, unloading a separate one can hang once they have finished.
HOME=$(mktemp -d) timeout 1800 xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/PCIPEDHASim.Tests/bin/Debug/net48/PCIPEDHASim.Tests.dll -parallel none -noappdomain "$@"
