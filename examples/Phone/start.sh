#!/bin/bash
# The start: the server stand-in on 127.0.0.1, then the phone with the settings pointed at it.
# Type commands (tap, type, pick, back, menu, answer, push, notification, pan, quit); the server's lines (e.g. the SMS code) show here too.
cd "$(dirname "$0")/../.." || exit 1
port=${DALVATO_PORT:-5000}
device=${DALVATO_DEVICE_DIR:-$(mktemp -d)/files}
dotnet build -v q --nologo stubs/Server/DalvaTo.Server.csproj >&2 && dotnet build -v q --nologo examples/Phone/Phone.csproj >&2 || exit 1
dotnet stubs/Server/bin/Debug/net10.0/DalvaTo.Server.dll --port "$port" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do sleep 0.3; done
DALVATO_API_SERVER=http://127.0.0.1:$port/api DALVATO_LOG_SERVER=http://127.0.0.1:$port/log \
DALVATO_CHAT_SERVER=http://127.0.0.1:$port DALVATO_DEVICE_POSITION=${DALVATO_DEVICE_POSITION:-29.562892,106.582605} DALVATO_DEVICE_DIR=$device DALVATO_EXTERNAL_DIR=${DALVATO_EXTERNAL_DIR:-$device/../external} \
dotnet examples/Phone/bin/Debug/net10.0/Phone.dll
