#!/usr/bin/env bash
# Starts the stand-in server on its sample data (stubs/Server/data/), runs the example against it, stops the server.
set -eu
cd "$(dirname "$0")/.."
dotnet build example/Example.csproj -v q -nologo >/dev/null
dotnet build stubs/Server/Server.csproj -v q -nologo >/dev/null
ports=$(mktemp)
mono stubs/Server/bin/Debug/net48/Server.exe stubs/Server/data >"$ports" &
server=$!
trap 'kill $server; rm -f "$ports"' EXIT
until grep -q '^http ' "$ports"; do sleep 0.2; done
mono example/bin/Debug/net48/Example.exe "$(awk '/^tcp/ {print $2}' "$ports")" "http://127.0.0.1:$(awk '/^http/ {print $2}' "$ports")/"
