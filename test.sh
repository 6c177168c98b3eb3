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
# The SQL Server stand-in on a new database made from database/schema.sql; tests find it by GARDATRA_SQL_PORT.
export GARDATRA_SQL_PORT=${GARDATRA_SQL_PORT:-14330}
RUN_DIR=$(mktemp -d)
mono stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe "$GARDATRA_SQL_PORT" "$RUN_DIR/gardatra.db" database/schema.sql > "$RUN_DIR/sqlserver.log" 2>&1 &
SQL_PID=$!
trap 'kill $SQL_PID 2>/dev/null || true' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$GARDATRA_SQL_PORT) 2>/dev/null && break; sleep 0.1; done
# The Placetel gateway stand-in (notification port one above); tests find it by PLACETEL_GATEWAY_URL, its state by PLACETEL_GATEWAY_STATE.
GATEWAY_PORT=${GATEWAY_PORT:-14244}
export PLACETEL_GATEWAY_URL=http://127.0.0.1:$GATEWAY_PORT/ PLACETEL_GATEWAY_STATE=$RUN_DIR/gateway
mono stubs/PlacetelGateway/bin/Debug/net48/PlacetelGateway.exe --mandant M1 --authkey K1 --data stubs/PlacetelGateway/calls.example.json --state "$PLACETEL_GATEWAY_STATE" --port "$GATEWAY_PORT" > "$RUN_DIR/gateway.log" 2>&1 &
GATEWAY_PID=$!
trap 'kill $SQL_PID $GATEWAY_PID 2>/dev/null || true' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$GATEWAY_PORT) 2>/dev/null && break; sleep 0.1; done
xvfb-run -a dotnet test tests/Tests.csproj --no-build -v q --logger "console;verbosity=normal"
