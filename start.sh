#!/usr/bin/env bash
# Builds the program, lays out the application folder app/ (web.config, settings, bin/, data/)
# and starts the web host; the databases are created from schema.sql when they are absent.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/Login/Login.csproj -nologo -v q -o app/bin
dotnet build stubs/WebHost/WebHost.csproj -nologo -v q -o app/bin
dotnet build aauthconexiondatos.csproj -nologo -v q -o app/bin
cp web/* app/
exec mono app/bin/WebHost.exe app
