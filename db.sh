#!/bin/bash
# Starts MariaDB where it is not running, and makes database $1 (default sam) with the schema,
# for the user sam (password sampw). SAM_DB_RESET=1 drops the database first.
set -e
DB=${1:-sam}
cd "$(dirname "$0")"
if ! mysqladmin -uroot status >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || { (mysqld_safe >/dev/null 2>&1 &); }
  for i in $(seq 1 30); do mysqladmin -uroot status >/dev/null 2>&1 && break; sleep 1; done
fi
[ "$SAM_DB_RESET" = 1 ] && mysql -uroot -e "DROP DATABASE IF EXISTS \`$DB\`"
mysql -uroot -e "CREATE DATABASE IF NOT EXISTS \`$DB\` CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'sam'@'localhost' IDENTIFIED BY 'sampw';
  CREATE USER IF NOT EXISTS 'sam'@'127.0.0.1' IDENTIFIED BY 'sampw';
  GRANT ALL ON \`$DB\`.* TO 'sam'@'localhost'; GRANT ALL ON \`$DB\`.* TO 'sam'@'127.0.0.1';"
mysql -uroot "$DB" < SAMLibrary/schema.sql
