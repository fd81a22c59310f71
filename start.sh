#!/usr/bin/env bash
# Starts the simulated instrument and the program beside it (after the build: bash tests/run.sh).
cd "$(dirname "$0")"
port=${PPID_PORT:-5123}
mono stubs/PpidSimulator/bin/Debug/net48/PpidSimulator.exe "$port" &
simulator=$!
trap 'kill $simulator' EXIT
export MONO_IOMAP=all NORLETEC_CONNECTIONS="127.0.0.1:$port" PATH="$PWD/stubs/bin:$PATH"
mono PpidControlCenter/bin/Debug/net48/PpidControlCenter.exe
