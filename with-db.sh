#!/usr/bin/env bash
# Runs a command against a local PostgreSQL: installs it from Debian's packages where it is missing,
# starts it where it is not running, makes the role and database "cls" with schema.sql loaded,
# and exports CLS_CONNECTION. Needs root. Usage: ./with-db.sh COMMAND [ARG...]
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v pg_lsclusters >/dev/null || [ -z "$(pg_lsclusters -h)" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql
fi
read -r version cluster port status _ < <(pg_lsclusters -h | head -n 1)
[ "$status" = online ] || pg_ctlcluster "$version" "$cluster" start
psql_admin() { runuser -u postgres -- psql -p "$port" -v ON_ERROR_STOP=1 -qAt "$@"; }
[ -n "$(psql_admin -c "SELECT 1 FROM pg_roles WHERE rolname = 'cls'")" ] \
    || psql_admin -c "CREATE ROLE cls LOGIN CREATEDB PASSWORD 'cls'"
[ -n "$(psql_admin -c "SELECT 1 FROM pg_database WHERE datname = 'cls'")" ] \
    || psql_admin -c "CREATE DATABASE cls OWNER cls"
export CLS_CONNECTION="Host=localhost;Port=$port;Username=cls;Password=cls;Database=cls"
PGPASSWORD=cls PGOPTIONS=--client-min-messages=warning psql -h localhost -p "$port" -U cls -d cls -v ON_ERROR_STOP=1 -q -f DALCLS/schema.sql
exec "$@"
