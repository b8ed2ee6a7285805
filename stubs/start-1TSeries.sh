#!/bin/sh
# Builds 1TSeries and its stand-ins, starts the web stand-in (HTTP 8765 + FTP 8766) and the teacher's server (9000)
# in the background, then runs the student client. Under a headless machine: xvfb-run -a sh stubs/start-1TSeries.sh
set -e
cd "$(dirname "$0")/.."
dotnet build 002_1TSeries/1TSeries.csproj
dotnet build stubs/WebServer/WebServer.csproj
dotnet build stubs/TeacherServer/TeacherServer.csproj
mono stubs/WebServer/bin/Debug/WebServer.exe 8765 8766 > stubs/WebServer/bin/Debug/WebServer.log 2>&1 &
WEB=$!
mono stubs/TeacherServer/bin/Debug/TeacherServer.exe 9000 > stubs/TeacherServer/bin/Debug/TeacherServer.log 2>&1 &
TEACHER=$!
trap 'kill $WEB $TEACHER 2>/dev/null' EXIT INT TERM
sleep 1
MONO_IOMAP=all mono 002_1TSeries/bin/Debug/1TSeries.exe
