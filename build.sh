#!/usr/bin/env bash
# Builds the native stand-ins (C, into stubs/*/lib*.so, copied beside the programs) and the solution.
set -eo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o stubs/guardxgui/libguardxgui.so stubs/guardxgui/guardxgui.c
gcc -shared -fPIC -O2 -Wall -o stubs/win32/libwin32.so stubs/win32/win32.c stubs/win32/antivirus.c
dotnet build Security.sln -nologo -v q -clp:ErrorsOnly
