#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and Xvfb; the last line gives the totals.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build Ppid.sln -nologo -v q -clp:ErrorsOnly || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
# A run that hangs in Mono's window handling is ended after ten minutes and tried once more.
for attempt in 1 2; do
	MONO_IOMAP=all xvfb-run -a timeout 600 mono "$runner" tests/Ppid.Tests/bin/Debug/net48/Ppid.Tests.dll -noshadow "$@" 2>&1 | tee "$log"
	rc=${PIPESTATUS[0]}
	[ $rc -eq 124 ] || break
	echo "test run timed out (attempt $attempt)"
done
summary=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
rm -f "$log"
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
