#!/usr/bin/env bash
# Stops the private PostgreSQL cluster that scripts/db-up.sh started (data in .data/pg). Keeps the data.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
D="$ROOT/.data/pg"
# the server runs as the postgres user, who must reach the data folder; where it can't, the cluster goes to /tmp
if [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$ROOT"; then
	D="/tmp/elsalix-pg-$(echo "$ROOT" | md5sum | cut -c1-8)"
fi
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)

as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if [ -f "$D/data/PG_VERSION" ] && as_pg "$PGBIN/pg_ctl" -D "$D/data" status >/dev/null 2>&1; then
	as_pg "$PGBIN/pg_ctl" -D "$D/data" -m fast -w -s stop
fi
