#!/usr/bin/env bash
# The test command: builds everything, starts a fresh database with the sample data and the web
# application, runs the NUnit suite under Mono and prints "N passed, N failed".
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
cd "$ROOT"
export MONO_IOMAP=all

dotnet build ElsaLix.sln -nologo -v q

# a fresh database with the sample data the suite's asserts describe, and the web application on it
bash scripts/db-up.sh --fresh --sample
trap 'bash scripts/web-down.sh' EXIT
bash scripts/web-up.sh

TESTDIR=006_BranonorElsaLixTestSuite/bin/Debug/net48
RUNNER=$(ls -d "$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')"/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
RESULT="$ROOT/TestResult.xml"
rm -f "$RESULT"
status=0
# run from the test assembly's folder: the log and other relative paths of its .config land there
(cd "$TESTDIR" && mono "$RUNNER" Branonor.ElsaLix.TestSuite.dll --noheader --result="$RESULT") || status=$?

H=$(grep -o '<test-run [^>]*' "$RESULT")
p=$(echo "$H" | sed -n 's/.* passed="\([0-9]*\)".*/\1/p')
f=$(echo "$H" | sed -n 's/.* failed="\([0-9]*\)".*/\1/p')
echo "$p passed, $f failed"
exit $status
