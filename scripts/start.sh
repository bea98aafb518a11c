#!/usr/bin/env bash
# Starts TagTracker under Mono; with no DISPLAY it starts its own Xvfb display (:98, or
# TAGTRACKER_DISPLAY) first, so that a screenshot can be taken with `DISPLAY=:98 import -window root`.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v xdpyinfo >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb x11-utils imagemagick >/dev/null
fi
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:${TAGTRACKER_DISPLAY:-98}
  Xvfb $DISPLAY -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  trap 'kill $! 2>/dev/null' EXIT
  for i in $(seq 50); do xdpyinfo -display $DISPLAY >/dev/null 2>&1 && break; sleep 0.2; done
fi
MONO_IOMAP=all dotnet run --project src/TagTracker.csproj "$@"
