#!/usr/bin/env bash
# Installs what the build and the tests need, builds both parts and the host stand-in, and runs the
# tests under Mono with a display.
set -euo pipefail
cd "$(dirname "$0")"
sudo=$([ "$(id -u)" = 0 ] || echo sudo)
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
	$sudo apt-get update
	DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y mono-complete xvfb
fi
# Windows Forms needs a display.
if [ -z "${DISPLAY:-}" ]; then
	Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
	# An Xvfb already on :99 leaves ours exited, with nothing to kill.
	trap "kill $! 2>/dev/null || true" EXIT
	export DISPLAY=:99
	sleep 1
fi
# Module1.config names the configurator with a backslash.
export MONO_IOMAP=all
log=$(mktemp)
# A Tester that deadlocks would hang the run, so it is bounded.
set +e
{ dotnet build MisnamedFilter.slnx && timeout 20m dotnet test MisnamedFilter.slnx --no-build; } 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
sed -nE 's/^(Passed|Failed)! +- Failed: +([0-9]+), Passed: +([0-9]+).*/xunit: \3 passed, \2 failed/p' "$log"
rm -f "$log"
exit "$rc"
