#!/usr/bin/env bash
# Starts the web application: the database (scripts/db-up.sh), fastcgi-mono-server4 on 127.0.0.1:9000
# and nginx on 127.0.0.1:8080 (both left running in the background), and returns once
# http://127.0.0.1:8080/Login.aspx answers. Pid files, logs, nginx temp folders, attachments and the
# trace log go to the run folder .data/web (Web.config names the last two relative to the web root,
# where fastcgi runs). Stop with scripts/web-down.sh.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN="$ROOT/.data/web"
WEB="$ROOT/004_BranonorElsaLixWeb/src"

if [ ! -f "$WEB/bin/Branonor.ElsaLix.Web.dll" ]; then
	echo "web-up: $WEB/bin/Branonor.ElsaLix.Web.dll is missing; build first (dotnet build ElsaLix.sln)" >&2
	exit 1
fi

bash "$ROOT/scripts/db-up.sh"
bash "$ROOT/scripts/web-down.sh"

mkdir -p "$RUN/tmp" "$RUN/attachments"
sed -e "s|@RUN@|$RUN|g" -e "s|@WEB@|$WEB|g" "$ROOT/scripts/nginx.conf.in" > "$RUN/nginx.conf"

# The Jira stand-in is served by the same host under /jira once it is built.
APPS="/:$WEB"
if [ -d "$ROOT/stubs/JiraSoapService/bin" ]; then
	APPS="$APPS,/jira:$ROOT/stubs/JiraSoapService"
fi

cd "$WEB"
MONO_IOMAP=all setsid fastcgi-mono-server4 --applications="$APPS" --socket=tcp:127.0.0.1:9000 \
	--printlog --loglevels=Standard > "$RUN/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$RUN/fastcgi.pid"
setsid nginx -c "$RUN/nginx.conf" -p "$RUN/" > "$RUN/nginx.out" 2>&1 < /dev/null &

for i in $(seq 1 120); do
	code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/Login.aspx || true)
	if [ "$code" = "200" ]; then
		echo "web application: http://127.0.0.1:8080/"
		exit 0
	fi
	sleep 1
done
echo "web-up: Login.aspx does not answer; see $RUN/fastcgi.log and $RUN/nginx-error.log" >&2
exit 1
