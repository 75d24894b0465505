#!/usr/bin/env bash
# Builds everything and runs every test on a clean checkout: installs what is missing (Debian's
# mono-complete, xvfb, xauth, postgresql), starts PostgreSQL, builds, runs the xunit tests
# under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v Xvfb >/dev/null || need="$need xvfb"
command -v xauth >/dev/null || need="$need xauth"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
bash stubs/db/start-db.sh
dotnet build UtilityModule.slnx -c Release -nologo -v q
out=tests/UtilityModule.Tests/bin/Release/net48
# A display of our own: Xvfb picks a free number and writes it to fd 3 once it takes connections.
fifo=$(mktemp -u)
mkfifo "$fifo"
Xvfb -displayfd 3 -screen 0 1280x1024x24 -noreset -nolisten tcp 3>"$fifo" >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null; rm -f "$fifo"' EXIT
read -r -t 60 d <"$fifo"
set +e
DISPLAY=:$d mono "$out/xunit.console.exe" "$out/UtilityModule.Tests.dll" -parallel none -noshadow | tee /tmp/um-tests.log
rc=${PIPESTATUS[0]}
set -e
grep -q "Total: [0-9]" /tmp/um-tests.log || rc=1
# The plain closing line: N passed, N failed.
awk '/Total: [0-9]+, Errors/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Errors:") e = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Skipped:") s = $(i+1) } }
     END { printf "%d passed, %d failed, %d skipped\n", t - f - e - s, f + e, s }' /tmp/um-tests.log
exit $rc
