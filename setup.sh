#!/usr/bin/env bash
# Installs what is missing from Debian's packages, starts PostgreSQL and applies the schema.
set -e
cd "$(dirname "$0")"
missing=""
for package in mono-complete mono-fastcgi-server4 nginx-light postgresql; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
service postgresql start >/dev/null
as_postgres() { runuser -u postgres -- psql -qtAc "$1"; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'jobemergency'")" = 1 ] ||
    as_postgres "CREATE ROLE jobemergency LOGIN PASSWORD 'jobemergency'"
[ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = 'jobemergency'")" = 1 ] ||
    as_postgres "CREATE DATABASE jobemergency OWNER jobemergency"
PGOPTIONS=--client-min-messages=warning PGPASSWORD=jobemergency psql -q -h localhost -U jobemergency -d jobemergency -f DeleteUpdateItemsDb/App_Data/schema.sql
