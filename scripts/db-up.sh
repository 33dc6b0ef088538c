#!/usr/bin/env bash
# Starts the project's private PostgreSQL cluster (data in .data/pg, 127.0.0.1:5433, trust authentication)
# and makes sure the database elsalix exists with database/schema.sql and database/reference-data.sql loaded.
# Creates the cluster on first use; does nothing that is already done. --fresh drops and recreates elsalix;
# --sample (with --fresh) also loads the test suite's sample data (project 1, which demo logins join, and more).
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
D="$ROOT/.data/pg"
# the server runs as the postgres user, who must reach the data folder; where it can't, the cluster goes to /tmp
if [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$ROOT"; then
	D="/tmp/elsalix-pg-$(echo "$ROOT" | md5sum | cut -c1-8)"
fi
PORT=5433
DB=elsalix
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
FRESH=0
SAMPLE=0
for a in "$@"; do
	[ "$a" = "--fresh" ] && FRESH=1
	[ "$a" = "--sample" ] && SAMPLE=1
done

# The server must not run as root: when root runs this, the cluster belongs to the postgres user.
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

mkdir -p "$D"
[ "$(id -u)" = 0 ] && chown postgres:postgres "$D"
if [ ! -f "$D/data/PG_VERSION" ]; then
	as_pg "$PGBIN/initdb" -D "$D/data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 --no-sync >"$D/initdb.log"
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$D/data" status >/dev/null 2>&1; then
	as_pg "$PGBIN/pg_ctl" -D "$D/data" -l "$D/server.log" -w -s start -o "-p $PORT -k $D \
		-c listen_addresses=127.0.0.1 -c fsync=off -c synchronous_commit=off -c full_page_writes=off"
fi

PSQL=("$PGBIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -X -q -v ON_ERROR_STOP=1)
if [ "$FRESH" = 1 ]; then
	"${PSQL[@]}" -d postgres -c "DROP DATABASE IF EXISTS $DB WITH (FORCE)"
fi
if [ -z "$("${PSQL[@]}" -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$DB'")" ]; then
	# ICU en-US orders text case-insensitively first, as SQL Server's default collation does.
	"${PSQL[@]}" -d postgres -c "CREATE DATABASE $DB TEMPLATE template0 LOCALE_PROVIDER icu ICU_LOCALE 'en-US'"
	FILES=(-f "$ROOT/database/schema.sql" -f "$ROOT/database/reference-data.sql")
	[ "$SAMPLE" = 1 ] && FILES+=(-f "$ROOT/006_BranonorElsaLixTestSuite/database/sample-data.sql")
	if ! "${PSQL[@]}" -d "$DB" -1 "${FILES[@]}" >/dev/null; then
		"${PSQL[@]}" -d postgres -c "DROP DATABASE $DB"
		exit 1
	fi
fi
