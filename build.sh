#!/usr/bin/env bash
# Builds the solution and the native stand-ins.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Security.sln -nologo -v q -clp:ErrorsOnly
