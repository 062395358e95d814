#!/usr/bin/env bash
# Starts HSConv on the sample data: lays out the stand-in TORMETO installation in run/, copies the
# sample settings to run/hsconv (kept if already there), makes the settings database from
# HSConvP.sql and runs HSConv.exe there under Xvfb. Arguments are passed on (e.g. AUTOMODE).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
run=$root/run
work=$run/hsconv

if [ -f "$root/stubs/install.sh" ]; then
    bash "$root/stubs/install.sh" "$run"
fi
export MONO_REGISTRY_PATH=$run/registry MONO_IOMAP=all
export PATH=$root/stubs/Notepad:$PATH

mkdir -p "$work"
cp -n "$here"/*.INI "$work/"
[ -f "$work/HSConvP.db" ] || sqlite3 "$work/HSConvP.db" < "$here/HSConvP.sql"

cd "$work"
exec xvfb-run -a mono "$root/bin/HSConv.exe" "$@"
