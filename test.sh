#!/bin/bash
# Builds EasyFactor and its tests, runs them under Mono and Xvfb, and ends with the line "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build tests/EasyFactor.Tests/EasyFactor.Tests.csproj -c Release -nologo -v q
set +e
# Mono's X input method can stall Xvfb when a window takes the focus; the tests type nothing.
export MONO_WINFORMS_XIM_STYLE=disabled
log=$(mktemp)
timeout 1800 xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
  tests/EasyFactor.Tests/bin/Release/net48/EasyFactor.Tests.dll -noshadow -parallel none | tee "$log"
rc=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
echo "$(( total - failed - skipped )) passed, $failed failed, $skipped skipped"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
