#!/usr/bin/env bash
# Starts the game: the update server's stand-in on this machine, then the game, whose requests for
# updates.example go to it through http_proxy. Commands are read from standard input (see README.md).
set -e
cd "$(dirname "$0")"
port=${UPDATE_PORT:-8642}
dotnet build example -nologo -v q > /dev/null
dotnet build stubs/UpdateServer -nologo -v q > /dev/null
dotnet stubs/UpdateServer/bin/Debug/net10.0/UpdateServer.dll "$port" > /dev/null &
trap 'kill $!' EXIT
until (echo > "/dev/tcp/127.0.0.1/$port") 2> /dev/null; do sleep 0.1; done
http_proxy="http://127.0.0.1:$port" dotnet example/bin/Debug/net10.0/Example.dll
