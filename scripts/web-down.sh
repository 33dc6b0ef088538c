#!/usr/bin/env bash
# Stops what scripts/web-up.sh started: nginx and fastcgi-mono-server4, by the pids in the run folder
# .data/web. The database keeps running (scripts/db-down.sh stops it).
set -uo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN="$ROOT/.data/web"

for f in nginx.pid fastcgi.pid; do
	[ -f "$RUN/$f" ] || continue
	pid=$(cat "$RUN/$f")
	# only a process that is still the server this folder started (not a reused pid)
	if grep -qa -e "fastcgi-mono-server4.*127.0.0.1:9000" -e "nginx.*$RUN" "/proc/$pid/cmdline" 2>/dev/null; then
		# each was started with setsid, so its pid is also its process group
		kill -TERM -- "-$pid" 2>/dev/null || kill -TERM "$pid" 2>/dev/null
		for i in $(seq 1 20); do
			kill -0 "$pid" 2>/dev/null || break
			sleep 0.5
		done
		kill -KILL -- "-$pid" 2>/dev/null
	fi
	rm -f "$RUN/$f"
done
exit 0
