#!/bin/sh
# Starts the program as a user starts it: builds it if needed, puts the shipped default settings
# (pmc.config) and the translations (made from localization.sql) where the code looks for them,
# then runs it under Mono. "./start.sh --install" only puts the two files in place.
set -e
cd "$(dirname "$0")"
exe=PikoMasterControl2GUI/bin/Debug/net48/PikoMasterControl2GUI.exe
[ -f "$exe" ] || dotnet build -v q PlantMonitor.sln
# The sub-folders are those the code names (its "\" become "/"); Mono's common folder is /usr/share.
folder() { sed -n "s/.*$2 = @\?\"\(.*\)\";.*/\1/p" "$1" | sed 's/\\\\*/\//g'; }
common=/usr/share
config="$common$(folder PikoMasterControl2GUI/src/MainForm.StartAndConnection.cs szConfigSubPath)"
db="$common$(folder BradaBex/src/db_functions/pmc_db_localization.cs szPath)db"
mkdir -p "$config" "$db"
cp PikoMasterControl2GUI/data/pmc.config "$config/pmc.config"
rm -f "$db/localization.sqlite"
sqlite3 "$db/localization.sqlite" < PikoMasterControl2GUI/data/localization.sql
[ "$1" = "--install" ] && exit 0
MONO_IOMAP=all exec mono "$exe" "$@"
