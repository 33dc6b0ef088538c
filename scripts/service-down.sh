#!/usr/bin/env bash
# Stops what scripts/service-up.sh started: the mono-service process whose pid is in .data/service/service.lock,
# and removes the lock file (also a stale one). The state files and the event log stay.
set -uo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
LOCK="$ROOT/.data/service/service.lock"

[ -f "$LOCK" ] || exit 0
pid=$(cat "$LOCK")
# only a live mono-service process with that pid is ours
if [ -n "$pid" ] && grep -q mono-service "/proc/$pid/cmdline" 2>/dev/null; then
	kill -TERM "$pid"
	for i in $(seq 1 20); do
		kill -0 "$pid" 2>/dev/null || break
		sleep 0.5
	done
	kill -KILL "$pid" 2>/dev/null
fi
rm -f "$LOCK"
exit 0
