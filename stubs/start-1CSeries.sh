#!/bin/sh
# Builds 1CSeries (with the modules it lists in subjects.xml) and the web stand-in, starts the web stand-in
# (HTTP 8765) in the background, then runs the launcher. Under a headless machine: xvfb-run -a sh stubs/start-1CSeries.sh
set -e
cd "$(dirname "$0")/.."
dotnet build 001_CSeries/1CSeries.csproj
dotnet build stubs/WebServer/WebServer.csproj
mono stubs/WebServer/bin/Debug/WebServer.exe 8765 8766 > stubs/WebServer/bin/Debug/WebServer.log 2>&1 &
WEB=$!
trap 'kill $WEB 2>/dev/null' EXIT INT TERM
sleep 1
cd 001_CSeries/bin/Debug
MONO_IOMAP=all mono 1CSeries.exe
