#!/usr/bin/env bash
# Starts HSConv with the sales-management library (Bcpos.INI [kihon] UseSalesOP=1) on the sample
# data: copies the sample settings to run/hsconv-op1 (kept if already there), makes the settings
# database from HSConv.sql, gives the HBODDSLib stand-in one company data folder under
# run/hbodds/Data and runs HSConv.exe there under Xvfb. Arguments are passed on (e.g. AUTOMODE).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
run=$root/run
work=$run/hsconv-op1
export MONO_IOMAP=all HBODDSLIB_HOME=$run/hbodds
export PATH=$root/stubs/Notepad:$PATH

mkdir -p "$work" "$HBODDSLIB_HOME/Data/DATA1"
cp -n "$here"/*.INI "$work/"
[ -f "$work/HSConv.db" ] || sqlite3 "$work/HSConv.db" < "$here/HSConv.sql"

cd "$work"
exec xvfb-run -a mono "$root/bin/HSConv.exe" "$@"
