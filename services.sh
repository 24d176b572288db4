#!/usr/bin/env bash
# Starts, where it is not running yet, what the program needs on this machine: MariaDB with the
# schema, CUPS with the receipt printer, the fiscal processor stand-in, the e-invoice
# replacement and the SMTP server. Leaves running what runs.
set -euo pipefail
cd "$(dirname "$0")"
bash db/setup.sh servis
