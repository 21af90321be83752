#!/usr/bin/env bash
# Builds the tool and the reader stand-in, starts the stand-in on its default port, then the tool
# (under Mono); the stand-in ends with the tool. Arguments go to the tool, e.g.
# ./start.sh --dev-mode-key D --all-panes
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# Mono's file dialogs open in ~/Desktop and refuse to work where it is missing.
mkdir -p "$HOME/Desktop"
dotnet build src/SetupTool.csproj -nologo -v q
dotnet build stubs/Reader/Reader.csproj -nologo -v q
mono stubs/Reader/bin/Debug/net48/Reader.exe &
reader=$!
trap 'kill $reader 2>/dev/null' EXIT
mono src/bin/Debug/net48/SetupTool.exe "$@"
