#!/bin/bash
# Starts Remote Desktop Agent against the stand-ins in stubs/, on 127.0.0.1: the update service stand-in
# in the background, serving the packages in the folder given (default: packages/), and the proxy server
# stand-in in the foreground, where its commands are typed (received frames and files go to received/).
set -e
cd "$(dirname "$0")"
stubs/cert.sh
dotnet build stubs -c Release -nologo -v q
app=src/bin/Release/net48
sed -i -e 's/"192\.168\.1\.4"/"127.0.0.1"/' -e 's#"https://update.provider.example"#"https://127.0.0.1:8731"#' $app/RemoteDesktopAgent.exe.config
mkdir -p "${1:-packages}" received
trap 'kill $(jobs -p) 2>/dev/null' EXIT
mono stubs/bin/Release/net48/Stubs.exe update 8731 "${1:-packages}" &
MONO_IOMAP=all mono $app/RemoteDesktopAgent.exe &
cd received && mono ../stubs/bin/Release/net48/Stubs.exe proxy
