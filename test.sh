#!/bin/bash
# Builds everything and runs the tests against a fresh MariaDB database samtest; a test run
# that stops moving for ten minutes is ended rather than left hanging.
set -e
cd "$(dirname "$0")"
SAM_DB_RESET=1 bash db.sh samtest
export MONO_IOMAP=all
xvfb-run -a dotnet test SamClient.slnx --blame-hang-timeout 10m --blame-hang-dump-type none "$@"
