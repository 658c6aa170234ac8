#!/usr/bin/env bash
# Part of the unit's stand-in: starts the stand-in (Unit.exe) behind a pseudo-terminal at
# UNIT_PORT, runs the given command against it with UNIT_PORT exported and the ptyfix library
# preloaded, then stops the stand-in. Build the stand-in first (make stubs).
set -u
here=$(cd "$(dirname "$0")" && pwd)
export UNIT_PORT=${UNIT_PORT:-/tmp/gprs-unit}
rm -f "$UNIT_PORT"
socat pty,link="$UNIT_PORT",raw,echo=0 EXEC:"mono $here/bin/Unit.exe" &
socat_pid=$!
for _ in $(seq 100); do [ -e "$UNIT_PORT" ] && break; sleep 0.1; done
# Hold the line open, so the pty stays up while the program closes and opens the port.
exec 3<>"$UNIT_PORT"
LD_PRELOAD="$here/bin/libptyfix.so${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
rc=$?
exec 3>&-
kill "$socat_pid" 2>/dev/null
wait "$socat_pid" 2>/dev/null
exit $rc
