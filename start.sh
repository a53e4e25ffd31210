#!/usr/bin/env bash
# Starts the frame stand-in with the DTM and the simulated device, under Xvfb when there is no
# display. Options and commands: see README. Builds first when the program is not built yet.
set -euo pipefail
cd "$(dirname "$0")"
exe=stubs/Frame/bin/Release/net48/FrameStandIn.exe
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    echo "Mono and Xvfb are missing: run ./test.sh once, it installs them." >&2
    exit 1
fi
[ -f "$exe" ] || dotnet build IXVIVEX.sln -c Release -v quiet >&2
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/stubs/Frame/fonts.conf" PATH="$PWD/stubs/Viewer:$PATH"
xvfb=()
[ -n "${DISPLAY:-}" ] || xvfb=(xvfb-run -a -s "-screen 0 1280x1024x24")
# Mono's own SetWindowPos prints a line on every call; those lines are left out.
"${xvfb[@]}" mono "$exe" "$@" 2>&1 | grep --line-buffered -v '^SetWindowPos 0x'
