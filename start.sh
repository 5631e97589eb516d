#!/bin/bash
# Starts the program as a user runs it: builds it, starts the SQL Server and HTTP stand-ins from stubs/,
# then runs POS.exe under Mono in a run folder outside git (../pos-run, or $POS_RUN), where the code's
# C:\JALNOREX\... files land. The culture en_GB reads and writes dates as dd/MM/yyyy.
set -e
root=$(cd "$(dirname "$0")" && pwd)
run=${POS_RUN:-$root/../pos-run}
mkdir -p "$run/sqldata"
run=$(cd "$run" && pwd)
dotnet build "$root/src/POS.csproj" -o "$run/app" -v q -nologo
dotnet build -c Release "$root/stubs/SqlServer/SqlServer.csproj" -o "$run/sqlserver" -v q -nologo
dotnet build -c Release "$root/stubs/HttpProxy/HttpProxy.csproj" -o "$run/httpproxy" -v q -nologo
cd "$run"
# The install-time files: default settings (AJB.ini) and blank images, where the code reads C:\JALNOREX\<name>.
for f in "$root"/src/Setup/*; do
  [ -e "C:\\JALNOREX\\$(basename "$f")" ] || cp "$f" "C:\\JALNOREX\\$(basename "$f")"
done
dotnet sqlserver/SqlServer.dll 1433 "$run/sqldata" > sqlserver.log 2>&1 & sql=$!
dotnet httpproxy/HttpProxy.dll 3128 "$run/httpproxy.log" > /dev/null 2>&1 & proxy=$!
trap 'kill $sql $proxy 2>/dev/null' EXIT
sleep 2
http_proxy=http://127.0.0.1:3128 LANG=en_GB.UTF-8 LC_ALL=en_GB.UTF-8 mono app/POS.exe
