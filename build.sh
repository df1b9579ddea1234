#!/usr/bin/env bash
# Builds the solution and the native stand-ins.
set -eo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/win32/libwin32av.so stubs/win32/antivirus.c
dotnet build Security.sln -nologo -v q -clp:ErrorsOnly
