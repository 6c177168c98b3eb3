#!/usr/bin/env bash
# Installs what is missing (Debian's mono-devel and xvfb), builds the solution and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth
fi
dotnet build Gardatra.sln -v q -nologo
xvfb-run -a dotnet test tests/Tests.csproj --no-build -v q --logger "console;verbosity=normal"
