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
	start_labserver
	if [ -f "$GUARDX_DATA/service.pid" ] && kill -0 "$(cat "$GUARDX_DATA/service.pid")" 2>/dev/null; then
		return
	fi
	mono "$service" --data "$GUARDX_DATA" --pipe "$GUARDX_PIPE" >>"$GUARDX_DATA/service.out" 2>&1 &
	echo $! >"$GUARDX_DATA/service.pid"
	sleep 1
}

# The licence-server stand-in, on the port of the licence service URLs in the program's .exe.config
# (antivirus: ActivationHandlerServiceUrl, LicenseHandlerServiceUrl; evlevel: ActivationUrl).
start_licenceserver() {
	if [ -f "$GUARDX_DATA/licenceserver.pid" ] && kill -0 "$(cat "$GUARDX_DATA/licenceserver.pid")" 2>/dev/null; then
		return
	fi
	port=$(sed -n 's#.*Url" value="http://127.0.0.1:\([0-9]*\)/.*#\1#p' "$1" | head -1)
	mono "$root/stubs/licenceserver/bin/Debug/net48/licenceserver.exe" --port "${port:-8085}" >>"$GUARDX_DATA/licenceserver.out" 2>&1 &
	echo $! >"$GUARDX_DATA/licenceserver.pid"
}

# The virus lab's upload stand-in, on the port of AnalyseLabUrl in evlevel.exe.config (the service
# stand-in's default lab address has the same, 8086); uploads go to $GUARDX_DATA/lab.
start_labserver() {
	if [ -f "$GUARDX_DATA/labserver.pid" ] && kill -0 "$(cat "$GUARDX_DATA/labserver.pid")" 2>/dev/null; then
		return
	fi
	port=$(sed -n 's#.*"AnalyseLabUrl" value="http://127.0.0.1:\([0-9]*\)/.*#\1#p' "$evlevel.config")
	mono "$root/stubs/labserver/bin/Debug/net48/labserver.exe" --port "${port:-8086}" --dir "$GUARDX_DATA/lab" >>"$GUARDX_DATA/labserver.out" 2>&1 &
	echo $! >"$GUARDX_DATA/labserver.pid"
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
	outlook)
		start_service
		run "$root/stubs/Outlook/example/bin/Debug/net48/outlook.exe" "$@"
		;;
	antivirus)
		# The installation the GUI finds in the registry (Mono keeps HKLM under MONO_REGISTRY_PATH):
		# MainPath is the stand-in's data folder, with the images beside its logs.
		export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$GUARDX_DATA/registry}"
		start_service
		key="$MONO_REGISTRY_PATH/LocalMachine/software/raltano/guardx"
		if [ ! -f "$key/values.xml" ]; then
			mkdir -p "$key"
			printf '<values>\n<value name="MainPath"\ntype="string">%s/</value>\n</values>\n' "$GUARDX_DATA" >"$key/values.xml"
		fi
		mkdir -p "$GUARDX_DATA/image"
		cp -n "$root"/004_antivirus/image/* "$GUARDX_DATA/image/"
		[ -f "$root/004_antivirus/bin/Debug/net48/antivirus.exe" ] || "$root/build.sh" || exit 1
		start_licenceserver "$root/004_antivirus/bin/Debug/net48/antivirus.exe.config"
		run "$root/004_antivirus/bin/Debug/net48/antivirus.exe" "$@"
		;;
	evlevel)
		start_service
		start_licenceserver "$evlevel.config"
		start_labserver
		run "$evlevel" "$@"
		;;
	*)
		echo "usage: ./start.sh PROGRAM [options]"
		echo "programs: service, outlook (plays Outlook with the add-in MelveTro), antivirus, evlevel"
		exit 2
		;;
esac
