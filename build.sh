#!/bin/bash
# Installs what is missing (Debian packages), builds the program, the stand-ins of stubs/ and the
# pseudo-terminal library; with "test" it also builds and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
pakiety="mono-devel libmono-system-windows-forms4.0-cil xvfb xauth socat gcc"
if ! dpkg -s $pakiety > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $pakiety
fi
gcc -shared -fPIC -O2 -Wall -o stubs/ptyfix/ptyfix.so stubs/ptyfix/ptyfix.c -ldl
dotnet build stubs/Panel/Panel.csproj
dotnet build src/TALLEREL.csproj
if [ "$1" = test ]; then
    LD_PRELOAD=$PWD/stubs/ptyfix/ptyfix.so MONO_IOMAP=all xvfb-run -a dotnet test tests/Tests.csproj
fi
