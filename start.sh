#!/usr/bin/env bash
# ./start.sh PROGRAM [options]: starts a program of the suite under Mono, with the service
# stand-in running (started here when it isn't). Settings: GUARDX_PIPE (pipe name, "guardx"),
# GUARDX_DATA (the stand-in's data folder, .guardx-data).
set -uo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
export MONO_IOMAP=all
export GUARDX_PIPE="${GUARDX_PIPE:-guardx}"
export GUARDX_DATA="${GUARDX_DATA:-$root/.guardx-data}"
program="${1:-}"
shift || true
service="$root/stubs/guardxservice/bin/Debug/net48/guardxservice.exe"
evlevel="$root/004_antivirus/bin/Debug/net48/evlevel.exe"
{ [ -f "$service" ] && [ -f "$evlevel" ]; } || "$root/build.sh" || exit 1

start_service() {
	mkdir -p "$GUARDX_DATA"
	if [ -f "$GUARDX_DATA/service.pid" ] && kill -0 "$(cat "$GUARDX_DATA/service.pid")" 2>/dev/null; then
		return
	fi
	mono "$service" --data "$GUARDX_DATA" --pipe "$GUARDX_PIPE" >>"$GUARDX_DATA/service.out" 2>&1 &
	echo $! >"$GUARDX_DATA/service.pid"
	sleep 1
}

run() {
	if [ -z "${DISPLAY:-}" ]; then
		xvfb-run -a mono "$@"
	else
		mono "$@"
	fi
}

case "$program" in
	service)
		start_service
		echo "service stand-in running (pid $(cat "$GUARDX_DATA/service.pid"), pipe $GUARDX_PIPE, data $GUARDX_DATA)"
		;;
	evlevel)
		start_service
		run "$evlevel" "$@"
		;;
	*)
		echo "usage: ./start.sh PROGRAM [options]"
		echo "programs: service, evlevel"
		exit 2
		;;
esac
