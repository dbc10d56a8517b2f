#!/usr/bin/env bash
# Starts the backend stand-in on 127.0.0.1 and the CalnoVel app on the phone stand-in pointed at it.
# Commands are read from standard input (./run.sh < session.txt works too).
set -e
cd "$(dirname "$0")"
PORT="${CALNOVEL_API_PORT:-5080}"
for project in stubs/CalnoVel.Api/CalnoVel.Api.csproj stubs/CalnoVel.Device/CalnoVel.Device.csproj; do
    out=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$out" >&2; exit 1; }
done
if curl -s -o /dev/null "http://127.0.0.1:$PORT/"; then echo "port $PORT is in use: set CALNOVEL_API_PORT" >&2; exit 1; fi
dotnet stubs/CalnoVel.Api/bin/Debug/net10.0/CalnoVel.Api.dll --urls "http://127.0.0.1:$PORT" > /dev/null 2>&1 &
API=$!
trap 'kill $API 2>/dev/null || true' EXIT
until curl -s -o /dev/null "http://127.0.0.1:$PORT/"; do
    kill -0 $API 2>/dev/null || { echo "the backend stand-in did not start" >&2; exit 1; }
    sleep 0.2
done
CALNOVEL_API_URL="http://127.0.0.1:$PORT" dotnet stubs/CalnoVel.Device/bin/Debug/net10.0/CalnoVel.Device.dll
