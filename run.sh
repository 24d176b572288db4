#!/usr/bin/env bash
# Starts the program with everything it needs on this machine: installs what is missing
# (Debian's packages), starts the services (services.sh: MariaDB with the schema, CUPS with the
# receipt printer, the fiscal processor stand-in, the e-invoice replacement, the SMTP server),
# builds the program and runs it from the folder that holds configuration.ini and header.jpg.
set -euo pipefail
cd "$(dirname "$0")"
need=(mono-complete xvfb xauth mariadb-server cups printer-driver-cups-pdf poppler-utils python3-aiosmtpd fonts-dejavu-core xdg-utils mupdf)
missing=$(for p in "${need[@]}"; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null; fi
bash services.sh
dotnet build src -c Release -v q -nologo
cd src/bin/Release/net48
export MONO_IOMAP=all TEMP=/tmp LD_PRELOAD=/var/lib/servis/libmono-workarounds.so
if [ -n "${DISPLAY:-}" ]; then exec mono serviceVehicle.exe; else exec xvfb-run -a -s "-screen 0 1600x1000x24" mono serviceVehicle.exe; fi
