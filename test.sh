#!/usr/bin/env bash
# Runs the tests, the database's among them.
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet test src
