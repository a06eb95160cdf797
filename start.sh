#!/usr/bin/env bash
# Builds the program, starts the stand-ins that are not running (stubs/start.sh) and opens the
# program with Vietnamese regional settings; without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
stubs/start.sh
dotnet build src/KiemTraHoSoV6.csproj -c Release -v q -nologo >/dev/null
cd src/bin/Release/net48
export LANG=vi_VN.UTF-8
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a --server-args="-screen 0 1600x1000x24" mono KiemTraHoSoV6.exe
fi
exec mono KiemTraHoSoV6.exe
