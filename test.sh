#!/usr/bin/env bash
# Builds every project and runs all tests under Mono with an Xvfb display.
# Installs Mono, Xvfb, libgdiplus, the Liberation fonts and gcc (for the native stand-in) from
# Debian's packages when the machine lacks them.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v gcc >/dev/null || need+=(gcc)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
dpkg -s libgdiplus >/dev/null 2>&1 || need+=(libgdiplus)
dpkg -s fonts-liberation >/dev/null 2>&1 || need+=(fonts-liberation)
if [ ${#need[@]} -gt 0 ]; then
    sudo=""
    [ "$(id -u)" -eq 0 ] || sudo=sudo
    $sudo apt-get update -q
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -q "${need[@]}"
fi

dotnet build IXVIVEX.sln -c Release

export FONTCONFIG_FILE="$PWD/stubs/Frame/fonts.conf" PATH="$PWD/stubs/Viewer:$PATH"
# Mono's own SetWindowPos prints a line on every call; those lines are left out.
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/IXVIVEX.Tests.dll -noshadow -parallel none 2>&1 \
    | grep --line-buffered -v '^SetWindowPos 0x'
