#!/usr/bin/env bash
# Starts the web part under the stand-in RIA host (stubs/Host), after `dotnet build`: makes the
# SQLite databases from App_Data/*.sql where they are missing, then reads one operation a line.
set -e
cd "$(dirname "$0")"
app=${1:-SPFLoggerWeb}
for db in WSS_Logging WSS_Logging_Dev WSS_Logging_QA WSS_Logging_Prod; do
    [ -f "$app/App_Data/$db.sqlite" ] || sqlite3 "$app/App_Data/$db.sqlite" < "$app/App_Data/WSS_Logging.sql"
done
[ -f "$app/App_Data/ApplicationServices.sqlite" ] || sqlite3 "$app/App_Data/ApplicationServices.sqlite" < "$app/App_Data/ApplicationServices.sql"
exec mono "$app/bin/SPF_Logger.Host.exe" "$app"
