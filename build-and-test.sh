#!/usr/bin/env bash
# Builds every part into bin/ and runs all tests under mono; the last line reads "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build PowerChute.slnx -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

# The C stand-ins for the native DLLs and the tray program go beside the exes.
for lib in drvutil ntutil PerformanceMonitor winapi; do
    gcc -shared -fPIC -O2 -Wall -o "bin/lib$lib.so" "stubs/native/$lib.c" || { echo "0 passed, 1 failed"; exit 1; }
done
gcc -O2 -Wall -o bin/apcsystray.exe stubs/native/apcsystray.c || { echo "0 passed, 1 failed"; exit 1; }
# bin/PowerChute is mono under the program's name: PowerChute.exe started with it shows to other
# processes as PowerChute, as on Windows (a second start, ValidateUPS CLOSE look for that name).
cp "$(readlink -f "$(command -v mono)")" bin/PowerChute

# The tests run on a fresh registry folder and a fresh simulated UPS, with the command stand-ins on PATH.
work=$(mktemp -d)
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$work/registry"
export UPS_STATE_FILE="$work/ups/ups.state"
export PATH="$PWD/stubs/bin:$PATH"

rm -f bin/results.xml
timeout 1800 xvfb-run -a mono "$runner" bin/Tests.dll -noshadow -xml bin/results.xml
status=$?
passed=$(grep -o ' passed="[0-9]*"' bin/results.xml 2>/dev/null | head -1 | grep -o '[0-9]*')
failed=$(grep -o ' failed="[0-9]*"' bin/results.xml 2>/dev/null | head -1 | grep -o '[0-9]*')
rm -rf "$work"
echo "${passed:-0} passed, ${failed:-1} failed"
exit $status
