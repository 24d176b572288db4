#!/usr/bin/env bash
# Prepares MariaDB for serviceVehicle (idempotent; run as root, mariadb-server installed):
# lower_case_table_names=1, server running, database $1 (default servis), user servis/servis
# (@127.0.0.1 and @localhost, all rights on servis.* and servis_*.*), db/schema.sql loaded when
# the database has no tables. `db/setup.sh NAME --reload` (or RELOAD=1) loads the schema anyway.
set -euo pipefail
DB=${1:-servis}
[[ "${2:-}" == --reload ]] && RELOAD=1
CNF=/etc/mysql/mariadb.conf.d/99-servis.cnf
DATA=/var/lib/mysql
cd "$(dirname "$0")"

if [ ! -f $CNF ]; then
  printf '[mysqld]\nlower_case_table_names=1\nsql_mode=NO_ENGINE_SUBSTITUTION\n' > $CNF
  # A server the package started runs without the setting: stop it first.
  mysqladmin ping >/dev/null 2>&1 && { mysqladmin shutdown 2>/dev/null || service mariadb stop; sleep 2; }
  # A datadir that the package made with the default setting and that holds no database yet
  # is made afresh, so that the setting holds from the start.
  if ! mysqladmin ping >/dev/null 2>&1 && [ -d $DATA/mysql ] && [ -z "$(find $DATA -mindepth 1 -maxdepth 1 -type d \
       ! -name mysql ! -name performance_schema ! -name sys)" ]; then
    rm -rf "${DATA:?}"/*
  fi
fi
[ -d $DATA/mysql ] || mariadb-install-db --user=mysql --lower-case-table-names=1 >/dev/null

if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || { mkdir -p /run/mysqld; chown mysql: /run/mysqld; (mysqld_safe >/dev/null 2>&1 &); }
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 0.5; done
fi
mysqladmin ping >/dev/null
[ "$(mysql -N -e 'select @@lower_case_table_names')" = 1 ] ||
  { echo "MariaDB runs without lower_case_table_names=1: restart it (see $CNF)" >&2; exit 1; }

mysql <<SQL
CREATE DATABASE IF NOT EXISTS \`$DB\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'servis'@'127.0.0.1' IDENTIFIED BY 'servis';
CREATE USER IF NOT EXISTS 'servis'@'localhost' IDENTIFIED BY 'servis';
GRANT ALL PRIVILEGES ON \`servis\`.* TO 'servis'@'127.0.0.1', 'servis'@'localhost';
GRANT ALL PRIVILEGES ON \`servis\\_%\`.* TO 'servis'@'127.0.0.1', 'servis'@'localhost';
GRANT ALL PRIVILEGES ON \`$DB\`.* TO 'servis'@'127.0.0.1', 'servis'@'localhost';
SQL

n=$(mysql -N -e "select count(*) from information_schema.tables where table_schema='$DB'")
if [ "$n" = 0 ] || [ "${RELOAD:-0}" = 1 ]; then
  mysql "$DB" < schema.sql
  echo "schema loaded into $DB"
fi
