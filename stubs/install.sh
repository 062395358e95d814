#!/usr/bin/env bash
# Lays out a stand-in TORMETO installation under <dir> (default: ./run) for runs and tests:
#   <dir>/registry/                Mono's file-backed registry with the keys IntegrationFactory reads:
#                                  HKLM\SOFTWARE\TORMETO\Pelrinix    HOME=<dir>/Pelrinix     (AppAlias SQL)
#                                  HKLM\SOFTWARE\TORMETO\PelrinixAPI HOME=<dir>/PelrinixAPI  EDITION=API (AppAlias PublicAPI)
#   <dir>/<app>/Bin/               TORMETO.IntegrationHost.exe, 005 and its dependencies (from bin/),
#                                  TORMETO.Application.config, TORMETO.Pelrinix.Integration.config and
#                                  TORMETO.Server.config (the TORMETO server stand-in's settings: users, data areas)
#   <dir>/<app>/Bin/DataAreas/     the data areas' databases (SQLite, empty; the API's custom SQL runs on them)
#                                  and the Pelrinix stand-in's data, <data area>.store, which a new layout keeps
#   <dir>/<app>/Script/Pelrinix/   TORMETO.Menu.config
# The SQL edition is the one for runs: user "hsuser", password "hspass", data area "P0001".
# The API edition (PublicAPI) is there to show that every API licence key is refused.
#
# A process that uses the installation needs:
#   MONO_REGISTRY_PATH=<dir>/registry   (where IntegrationFactory finds the installed applications)
#   MONO_IOMAP=all                      (the API's backslash paths, e.g. Script\Pelrinix\TORMETO.Menu.config)
# The host process started by the API inherits both.
set -euo pipefail

root=$(cd "$(dirname "$0")/.." && pwd)
dir=${1:-$root/run}
mkdir -p "$dir"
dir=$(cd "$dir" && pwd)
bin=$root/bin

[ -f "$bin/TORMETO.IntegrationHost.exe" ] || { echo "install.sh: $bin/TORMETO.IntegrationHost.exe is missing (build first)" >&2; exit 1; }

# <key name> <app alias> <edition or empty>
install_app() {
    local key=$1 alias=$2 edition=$3
    local home=$dir/$key
    local regdir=$dir/registry/LocalMachine/software/tormeto/$(echo "$key" | tr 'A-Z' 'a-z')

    rm -rf "$home/Script" "$regdir"
    [ -d "$home/Bin" ] && find "$home/Bin" -maxdepth 1 -type f -delete
    mkdir -p "$home/Bin/DataAreas" "$home/Script/Pelrinix" "$regdir"
    : > "$home/Bin/DataAreas/P0001.db"   # an empty file is an empty SQLite database

    {
        echo '<values>'
        echo "<value name=\"HOME\" type=\"string\">$home</value>"
        [ -n "$edition" ] && echo "<value name=\"EDITION\" type=\"string\">$edition</value>"
        echo '</values>'
    } > "$regdir/values.xml"

    # the host, 005 and everything it needs; not the tests and their runner
    for f in "$bin"/*.dll "$bin"/*.exe "$bin"/*.config; do
        [ -e "$f" ] || continue
        case $(basename "$f") in
            *.Tests.dll|xunit*) ;;
            *) cp "$f" "$home/Bin/" ;;
        esac
    done

    cat > "$home/Bin/TORMETO.Application.config" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <Section name="ProgramEnvironment">
    <Entry key="AppId">Pelrinix</Entry>
    <Entry key="AppAlias">$alias</Entry>
  </Section>
  <Section name="ServerAccess">
    <Entry key="DatabaseServerType">SQLServer</Entry>
  </Section>
</configuration>
EOF

    cat > "$home/Bin/TORMETO.Pelrinix.Integration.config" <<'EOF'
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <ApplicationScope crossDream21Boundary="false" accessorType="TORMETO.Pelrinix.Integration.DataAreaAccessor, TORMETO.Pelrinix.Integration" />
</configuration>
EOF

    cat > "$home/Bin/TORMETO.Server.config" <<'EOF'
<?xml version="1.0" encoding="utf-8"?>
<TormetoServer>
  <User id="hsuser" password="hspass" />
  <DataArea name="P0001" company="サンプル株式会社" database="DataAreas/P0001.db" />
  <Value name="PublicVersion">1</Value>
  <Value name="PublicRevision">0</Value>
  <Value name="PublicBuild">0</Value>
  <Value name="UpdatePatch">0</Value>
  <HolidayCalendar id="1" code="0001" name="標準カレンダー" />
</TormetoServer>
EOF

    cat > "$home/Script/Pelrinix/TORMETO.Menu.config" <<'EOF'
<?xml version="1.0" encoding="utf-8"?>
<TormetoApp caption="TORMETO Pelrinix">
  <AppAliasList>
    <AppAlias name="SQL" caption="TORMETO Pelrinix SQL" />
    <AppAlias name="PublicAPI" caption="TORMETO Pelrinix API" />
  </AppAliasList>
</TormetoApp>
EOF
}

install_app Pelrinix SQL ""
install_app PelrinixAPI PublicAPI API
