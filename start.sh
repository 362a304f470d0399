#!/usr/bin/env bash
# Starts TORRORIO3D: the TORRORIO cloud stand-in (stubs/Cloud) on 127.0.0.1 and the stand-in Unity player
# (stubs/Player) running Init, pointed at it by TORRORIO_CLOUD. The player's commands come on standard input.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/Cloud -nologo -v q >&2
dotnet build stubs/Player -nologo -v q >&2
port=${TORRORIO_PORT:-5077}
dotnet stubs/Cloud/bin/Debug/net10.0/Cloud.dll "$port" >&2 &
cloud=$!
trap 'kill $cloud' EXIT
TORRORIO_CLOUD=http://127.0.0.1:$port dotnet stubs/Player/bin/Debug/net10.0/Player.dll "$@"
