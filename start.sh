#!/usr/bin/env bash
# Starts the program on this machine: PostgreSQL with a company and a common database
# (stubs/db/start-db.sh), then Utility_Program.exe under Mono, given "<company>|<common>".
# Without a display it runs under Xvfb. Build first with ./test.sh or `dotnet build UtilityModule.slnx -c Release`.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/db/start-db.sh
pg="${UM_PG:-Host=127.0.0.1;Port=5433;Username=postgres}"
exe=src/Utility_Program/bin/Release/net48/Utility_Program.exe
[ -f "$exe" ] || dotnet build UtilityModule.slnx -c Release -nologo -v q
run=(mono "$exe" "$pg;Database=um_company|$pg;Database=um_common")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" "${run[@]}"); fi
exec "${run[@]}"
