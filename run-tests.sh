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
# The test classes that run the program's windows each get a Mono process of their own: Mono's WinForms state is
# per process, and a window loop left by one class slows or stalls the next.
gui=(Tests.StartTests Tests.EditorTests Tests.ItemListTests Tests.OnlineGoodsTests Tests.MoveTests)
runs=("$(printf -- '-noclass %s ' "${gui[@]}")")
for c in "${gui[@]}"; do runs+=("-class $c"); done
rc=0
set +e
for filter in "${runs[@]}"; do
  # A window class is run a second time when its first run fails: Mono's X11 timer table can crash a process whose
  # windows run on several threads (XplatUIX11.KillTimer), and Mono's AppDomain.Unload can hang on the program's
  # worker threads; both are Mono's races, not the program's, so a run is also stopped after 7 minutes.
  for try in 1 2; do
    one=$(mktemp)
    # shellcheck disable=SC2086
    timeout -k 20 420 xvfb-run -a mono "$runner" tests/bin/Tests/Tests.dll -noappdomain -parallel none $filter 2>&1 | tee "$one"
    r=${PIPESTATUS[0]}
    if [ "$r" -eq 0 ] || [ "$try" -eq 2 ] || [[ "$filter" == -noclass* ]]; then cat "$one" >> "$out"; break; fi
    echo "run again: $filter"
  done
  [ "$r" -ne 0 ] && rc=$r
done
set -e
sum() { grep -oP "$1: \K[0-9]+" "$out" | awk '{s+=$1} END{print s+0}'; }
total=$(sum Total); failed=$(sum Failed); errors=$(sum Errors)
echo "$(( total - failed - errors )) passed, $(( failed + errors )) failed"
[ "$build_rc" -ne 0 ] && echo "solution build failed (see errors above)" && [ "$rc" -eq 0 ] && rc=$build_rc
exit $rc
