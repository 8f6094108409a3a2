#!/usr/bin/env bash
# Builds every part and runs the tests under mono and a virtual display; the last line reads
# "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build GeoTaxPlugIns.sln -v quiet -nologo || exit 1
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
export MONO_IOMAP=all
# A virtual display of its own, ready before the tests start.
n=90; while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
Xvfb :$n -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & xvfb=$!
trap 'kill $xvfb 2>/dev/null' EXIT
for i in $(seq 100); do [ -S /tmp/.X11-unix/X$n ] && break; sleep 0.1; done
DISPLAY=:$n mono "$runner" tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none "$@" | tee /tmp/xunit.out
status=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+" /tmp/xunit.out | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, ${failed:-0} failed"
[ -n "$line" ] || exit 1
exit $status
