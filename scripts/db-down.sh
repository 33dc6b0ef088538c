#!/usr/bin/env bash
# Stops the private PostgreSQL cluster that scripts/db-up.sh started (data in .data/pg). Keeps the data.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
D="$ROOT/.data/pg"
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)

as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if [ -f "$D/data/PG_VERSION" ] && as_pg "$PGBIN/pg_ctl" -D "$D/data" status >/dev/null 2>&1; then
	as_pg "$PGBIN/pg_ctl" -D "$D/data" -m fast -w -s stop
fi
