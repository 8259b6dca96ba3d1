#!/bin/bash
# Starts the program here with the stand-ins of this folder: builds if needed, makes the run folder
# (run/, ignored by git), copies the shipped Configuration.xml there when it holds none, writes the
# registry, starts the sites' server as the program's proxy, and runs the program with Mono from the
# run folder, under Xvfb when no DISPLAY is set. The server stops when the program ends.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
run=$top/run
exe=$top/程序员/bin/Debug/程序员.exe
port=${PORT:-8118}
if [ ! -f "$exe" ] || [ -n "$(find "$top"/{程序员,BLL,DAL,Model,Common} -name '*.cs*' -newer "$exe")" ]; then
  dotnet build "$top/程序员.sln"
fi
mkdir -p "$run"
[ -f "$run/Configuration.xml" ] || cp "$top/程序员/Configuration.xml" "$run/"
bash "$top/stubs/registry.sh" "$run"
python3 "$top/stubs/sites.py" "$port" &
server=$!
trap 'kill $server' EXIT
cd "$run"
export LANG=zh_CN.UTF-8 MONO_REGISTRY_PATH=$run/registry HOME=$run http_proxy=http://127.0.0.1:$port
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe"; fi
