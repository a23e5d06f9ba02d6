#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono (windows under Xvfb).
# Prints a closing line "N passed, N failed"; exits non-zero when the build or a test fails.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build BelreDor.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
pkgs=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export MONO_IOMAP=all
log=$(mktemp)
out=tests/BelreDor.Tests/bin/Debug/net48
# the runner runs from beside the tests: Application.StartupPath (where the tests' Config\ and
# SetData\ files go) is then this checkout's own output, not the package folder other runs share
cp "$pkgs/xunit.runner.console/2.9.3/tools/net472/"xunit.* "$out/"
runner="$out/xunit.console.exe"
# the pty shim (stubs/device/ptyshim.c) lets Mono's SerialPort open the device stand-in's pty
# -verbose names each test as it starts (kept in the log only), so a run that stops says where
timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PWD/$out/libptyshim.so" mono "$runner" "$out/BelreDor.Tests.dll" -noappdomain -parallel none -verbose "$@" 2>&1 | tee "$log" | grep -v -E '\[(STARTING|FINISHED)\]'
status=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
skipped=$(grep -oE 'Skipped: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
[ -z "$total" ] && grep -F '[STARTING]' "$log" | tail -1 | sed 's/^ */stopped in: /'
rm -f "$log"
if [ -z "$total" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ]
