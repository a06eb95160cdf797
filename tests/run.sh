#!/usr/bin/env bash
# Builds and runs every test: starts the stand-ins on the test ports (stubs/start.sh --test),
# runs the xunit tests under Xvfb with Vietnamese regional settings and ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
exec 9>/tmp/kiemtra-tests.lock
flock 9
stubs/start.sh --test 9>&- || exit 1  # the stand-ins must not inherit the lock
log=$(mktemp)
LANG=vi_VN.UTF-8 xvfb-run -a --server-args="-screen 0 1600x1000x24" \
  dotnet test tests/KiemTraHoSoV6.Tests.csproj --logger "console;verbosity=normal" "$@" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
# the run's totals: "     Passed: N" and "     Failed: N" after "Total tests: N"
passed=$(grep -E '^ +Passed: +[0-9]+ *$' "$log" | grep -oE '[0-9]+' | tail -1)
failed=$(grep -E '^ +Failed: +[0-9]+ *$' "$log" | grep -oE '[0-9]+' | tail -1)
echo "${passed:-0} passed, ${failed:-0} failed"
rm -f "$log"
exit "$rc"
