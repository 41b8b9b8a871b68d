#!/usr/bin/env bash
# Starts the local MariaDB server and creates the database and user that the tests and the example
# use (ALLDB_DB, ALLDB_USER and ALLDB_PASSWORD override the names). Run as root.
set -euo pipefail
db=${ALLDB_DB:-alldb}
user=${ALLDB_USER:-alldb}
password=${ALLDB_PASSWORD:-alldb}

service mariadb start >/dev/null || service mariadb restart >/dev/null
for _ in $(seq 30); do mariadb -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS \`$db\`;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$password';
GRANT ALL PRIVILEGES ON \`$db\`.* TO '$user'@'localhost';
FLUSH PRIVILEGES;
SQL
echo "MariaDB is up: database $db, user $user"
