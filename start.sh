#!/usr/bin/env bash
# Builds and starts the program under Mono; in Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
source ./monoenv.sh
dotnet build -nologo -v q src/EleInvoicePrint.csproj
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono EleInvoicePrint.exe; else exec xvfb-run -a mono EleInvoicePrint.exe; fi
