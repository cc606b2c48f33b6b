#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/PlanCapacitacion.Tests/PlanCapacitacion.Tests.csproj -nologo -v q
dotnet build aauthconexiondatos.csproj -nologo -v q -o app/bin
out=tests/PlanCapacitacion.Tests/bin/Debug/net48
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472)
set +e
mono "$runner/xunit.console.exe" "$out/PlanCapacitacion.Tests.dll" -parallel none | tee /tmp/xunit-summary.txt
status=${PIPESTATUS[0]}
set -e
awk -F'[:,]' '/Total:/ { t=$2+0; e=$4+0; f=$6+0; s=$8+0; printf "%d passed, %d failed, %d skipped\n", t-e-f-s, f+e, s }' /tmp/xunit-summary.txt | tail -1
exit $status
