#!/usr/bin/env bash
# Starts the ElsaLix service (005) with mono-service in the background. Every PollingInterval ms (see
# Branonor.ElsaLix.ElsaLixService.exe.config) it syncs the incidents of the web application's services
# (scripts/web-up.sh, http://127.0.0.1:8080/Services/) with the Jira stand-in (http://127.0.0.1:8080/jira/).
# Run folder .data/service: service.lock (the service's pid), the event log eventlog/Application/<n>.log and
# the service's state Branonor/ElsaLixService/LastRunDate.xml and IncidentMapping.xml (delete both to start over).
# Stop with scripts/service-down.sh.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN="$ROOT/.data/service"
BIN="$ROOT/005_BranonorElsaLixElsaLixService/bin/Debug/net48"
EXE=Branonor.ElsaLix.ElsaLixService.exe

if [ ! -f "$BIN/$EXE" ]; then
	echo "service-up: $BIN/$EXE is missing; build first (dotnet build ElsaLix.sln)" >&2
	exit 1
fi

# also clears a stale lock file, which would make mono-service quietly do nothing
bash "$ROOT/scripts/service-down.sh"
mkdir -p "$RUN/eventlog"

# MONO_IOMAP=all turns the service's Windows paths (%LOCALAPPDATA%\Branonor\ElsaLixService\...) into folders;
# XDG_DATA_HOME is Mono's LocalApplicationData, so they land in the run folder; MONO_EVENTLOG_TYPE keeps the
# event log (Mono drops it otherwise).
export MONO_IOMAP=all XDG_DATA_HOME="$RUN" MONO_EVENTLOG_TYPE="local:$RUN/eventlog"
mono-service -d:"$BIN" -l:"$RUN/service.lock" "$EXE" > "$RUN/service.log" 2>&1 < /dev/null

for i in $(seq 1 20); do
	if [ -s "$RUN/service.lock" ] && kill -0 "$(cat "$RUN/service.lock")" 2>/dev/null; then
		echo "ElsaLix service: pid $(cat "$RUN/service.lock"), event log $RUN/eventlog/Application"
		exit 0
	fi
	sleep 0.5
done
echo "service-up: the service did not start; see $RUN/service.log" >&2
exit 1
