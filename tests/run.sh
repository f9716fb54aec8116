#!/usr/bin/env bash
# Builds the Windows stand-in, the program and its tests, runs the tests under Xvfb with Mono and
# ends with one line "N passed, N failed". Exits non-zero when the build or a test fails; a run
# that hangs (a message box nobody answers) is stopped after 20 minutes.
set -u
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
gcc -shared -fPIC -O2 -o stubs/libwinapi.so stubs/winapi.c -l:libgdiplus.so.0 || exit 1
dotnet build -nologo -v q tests/DrivePurge.Tests/DrivePurge.Tests.csproj || exit 1

runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48 | head -n 1)
out="$top/tests/DrivePurge.Tests/bin/Debug/net48"
# A home of its own keeps Mono's registry, the trash and the user folders of the tests apart.
testhome=$(mktemp -d)
log=$(mktemp)
HOME="$testhome" MONO_IOMAP=all WinDir="$top/stubs" LD_LIBRARY_PATH="$top/stubs" PATH="$top/stubs:$PATH" \
  xvfb-run -a timeout 1200 mono "$runner/xunit.console.exe" "$out/DrivePurge.Tests.dll" -noappdomain -parallel none "$@" 2>&1 | tee "$log"
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$log" | tail -n 1)
rm -rf "$testhome" "$log"
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
