#!/usr/bin/env bash
# Builds the stand-ins and the example, starts the stand-ins in the background, runs the example
# against them and stops them again. The SQL port must match the one in example/App.config.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs -nologo -v q
dotnet build example -nologo -v q
mono stubs/bin/Debug/net48/Renrilix.Qiwi.Stubs.exe 18081 14333 2042 api-id api-secret &
stubs=$!
trap 'kill $stubs' EXIT
for i in $(seq 100); do (: > /dev/tcp/127.0.0.1/14333) 2>/dev/null && break; sleep 0.1; done
mono example/bin/Debug/net48/Renrilix.Qiwi.Example.exe http://127.0.0.1:18081 "Data Source=127.0.0.1,14333;Initial Catalog=renrilix;User ID=shop;Password=x"
