#!/usr/bin/env bash
# Builds TagTracker and runs its tests on this machine: installs what a new machine lacks
# (Mono, Xvfb, x11-utils, ImageMagick), starts its own Xvfb display, and points the program's
# ApplicationData, Desktop and registry at a temporary folder so that no test touches a user's data.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v xdpyinfo >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb x11-utils imagemagick >/dev/null
fi

dotnet build TagTracker.slnx -nologo -v q

DISPLAY_NUM=${TAGTRACKER_DISPLAY:-97}
Xvfb :$DISPLAY_NUM -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
XVFB_PID=$!
DATA=$(mktemp -d)
trap 'kill $XVFB_PID 2>/dev/null; rm -rf "$DATA"' EXIT
for i in $(seq 50); do xdpyinfo -display :$DISPLAY_NUM >/dev/null 2>&1 && break; sleep 0.2; done

export NUGET_PACKAGES=${NUGET_PACKAGES:-$HOME/.nuget/packages}
set +e
DISPLAY=:$DISPLAY_NUM HOME=$DATA XDG_CONFIG_HOME=$DATA/.config MONO_IOMAP=all \
  dotnet test tests/TagTracker.Tests --no-build -nologo --logger "console;verbosity=normal" "$@" 2>&1 | tee "$DATA/test.log"
RC=${PIPESTATUS[0]}
set -e
PASSED=$(grep -cE '^\s*Passed ' "$DATA/test.log" || true)
FAILED=$(grep -cE '^\s*Failed ' "$DATA/test.log" || true)
echo "$PASSED passed, $FAILED failed"
exit $RC
