#!/usr/bin/env bash
# Builds AlbumArtFinder, starts the Amazon search replacement on localhost and runs the program
# on the sample iTunes library in stubs/; the server stops when the window closes.
set -e
cd "$(dirname "$0")"
dotnet build src/AlbumArtFinder.csproj -nologo -v q
python3 stubs/amazon_server.py 8731 &
server=$!
trap 'kill $server' EXIT
export ITUNES_LIBRARY="$PWD/stubs/library.txt" MONO_IOMAP=all
cd src/bin/Debug/net48
mono AlbumArtFinder.exe
