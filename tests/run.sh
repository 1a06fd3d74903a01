#!/bin/bash
# Builds the program and its tests, starts a private PostgreSQL (port 55432, data under /tmp)
# unless one already runs there and, as root, the stand-in printer (stubs/printer.sh), then runs
# the tests under Xvfb with xunit's console runner.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
export H7601DK_PGPORT=${H7601DK_PGPORT:-55432}
PGBIN=/usr/lib/postgresql/15/bin
PGDATA=${H7601DK_PGDATA:-/tmp/h7601dk-pgdata}
AS=""; [ "$(id -u)" = 0 ] && AS="runuser -u postgres --"
if ! $AS $PGBIN/pg_ctl -D "$PGDATA" status >/dev/null 2>&1; then
	rm -rf "$PGDATA"; mkdir -p "$PGDATA"; [ -n "$AS" ] && chown postgres "$PGDATA"
	$AS $PGBIN/initdb -D "$PGDATA" -A trust -U postgres -E UTF8 --locale=C.UTF-8 >/dev/null
	$AS $PGBIN/pg_ctl -D "$PGDATA" -o "-p $H7601DK_PGPORT -k /tmp" -l "$PGDATA/log" -w start >/dev/null
fi
[ "$(id -u)" = 0 ] && sh stubs/printer.sh
dotnet build tests/H7601DK.Tests.csproj -c Release -nologo -v q
OUT=tests/bin/Release/net48
cp "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net48/* $OUT/
xvfb-run -a -s "-screen 0 1280x1024x24" mono $OUT/xunit.console.exe $OUT/H7601DK.Tests.exe -noappdomain "$@" | tee /tmp/h7601dk-tests.log
grep -E "^=== TEST EXECUTION SUMMARY|Total:" /tmp/h7601dk-tests.log >/dev/null
awk '/Total:/ { for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Errors:") e = $(i+1); if ($i == "Failed:") f = $(i+1) } } END { gsub(",", "", t); gsub(",", "", e); gsub(",", "", f); printf "%d passed, %d failed\n", t - e - f, e + f; exit (e + f > 0) }' /tmp/h7601dk-tests.log
