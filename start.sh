#!/usr/bin/env bash
# Builds everything, starts the stand-ins of stubs/ (the WebMonitor data importer service, and
# SQL Server on localhost with the sample databases and the login webmon, webmon), then the tool;
# the stand-ins are ended when the tool exits.
set -e
cd "$(dirname "$0")"
dotnet build WebMonDataImporterTool.sln
mono stubs/DataImporterService/bin/Debug/net48/DataImporterService.exe &
service=$!
python3 stubs/sqlserver/sqlserver.py --login webmon webmon &
trap 'kill $service $!' EXIT
MONO_IOMAP=all mono src/WebMonDataImporterTool/bin/Debug/net48/WebMonDataImporterTool.exe
