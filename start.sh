#!/usr/bin/env bash
# Builds everything, starts the stand-in of the WebMonitor data importer service (stubs/), then
# the tool; the stand-in is ended when the tool exits.
set -e
cd "$(dirname "$0")"
dotnet build WebMonDataImporterTool.sln
mono stubs/DataImporterService/bin/Debug/net48/DataImporterService.exe &
trap 'kill $!' EXIT
MONO_IOMAP=all mono src/WebMonDataImporterTool/bin/Debug/net48/WebMonDataImporterTool.exe
