#!/usr/bin/env bash
# Installs what is missing, builds the solution and runs the tests under Mono.
set -uo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-complete libgdiplus xvfb xauth gcc; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null || exit 1
fi
./build.sh || exit 1
export MONO_IOMAP=all
# The tests' own HKLM (Mono keeps it under MONO_REGISTRY_PATH), e.g. the GUI's MainPath.
export MONO_REGISTRY_PATH="$PWD/tests/Security.Tests/bin/registry"
# Ports of this run's own for the web service stand-ins the tests start (the settings of the
# tests' configuration), so that runs side by side don't meet.
port=$((20000 + $$ % 10000 * 2))
sed -E -i "/Lab/! s#(Url\" value=\"http://127.0.0.1:)[0-9]+#\1$port#; /Lab/ s#(Url\" value=\"http://127.0.0.1:)[0-9]+#\1$((port + 1))#" tests/Security.Tests/bin/Debug/net48/Security.Tests.dll.config
log=$(mktemp)
# A GUI thread left waiting can keep the runner alive after its summary: the summary ends the run.
# Its own process group (setsid), so that only this run is ended.
(cd tests/Security.Tests/bin/Debug/net48 && exec setsid xvfb-run -a mono xunit.console.exe Security.Tests.dll -noshadow >"$log" 2>&1) &
runner_pid=$!
for i in $(seq 1 900); do
	grep -q "Total: [0-9]" "$log" && break
	kill -0 $runner_pid 2>/dev/null || break
	sleep 2
done
sleep 1
kill -- -$runner_pid 2>/dev/null
out=$(cat "$log")
echo "$out"
summary=$(echo "$out" | grep -E "Total: [0-9]+" | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then
	echo "0 passed, 1 failed"
	exit 1
fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" = 0 ]
