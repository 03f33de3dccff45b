#!/usr/bin/env bash
# Starts the program: the back-end replacement (stubs/Server) on 127.0.0.1, then example/, the host that
# launches the Android head on the device stand-in. Each part starts once it has landed.
set -euo pipefail
cd "$(dirname "$0")"
port=${PORT:-5080}
dotnet build SyviRia.Dalberio.sln -v q -nologo
if [ -f stubs/Server/Server.csproj ]; then
	dotnet run --no-build --project stubs/Server -- "$port" &
	server=$!
	trap 'kill $server 2>/dev/null' EXIT
fi
if [ -f example/example.csproj ]; then
	dotnet run --no-build --project example
else
	wait
fi
