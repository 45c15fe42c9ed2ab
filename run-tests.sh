#!/usr/bin/env bash
# Builds every project and runs the xunit tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/x86_64-linux-gnu/libgdiplus.so.0 ] || need+=(libgdiplus)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
# A part that fails to build fails the run, but the tests still build and run on what compiles.
build_rc=0
dotnet build garnoro.slnx -v q -nologo -clp:ErrorsOnly || build_rc=$?
dotnet build tests/Tests.csproj -v q -nologo -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export MONO_IOMAP=all
out=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/bin/Tests/Tests.dll -noappdomain -parallel none 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -oP 'Total: \K[0-9]+' "$out" | tail -1 || true)
failed=$(grep -oP 'Failed: \K[0-9]+' "$out" | tail -1 || true)
errors=$(grep -oP 'Errors: \K[0-9]+' "$out" | tail -1 || true)
echo "$(( ${total:-0} - ${failed:-0} - ${errors:-0} )) passed, $(( ${failed:-0} + ${errors:-0} )) failed"
[ "$build_rc" -ne 0 ] && echo "solution build failed (see errors above)" && [ "$rc" -eq 0 ] && rc=$build_rc
exit $rc
