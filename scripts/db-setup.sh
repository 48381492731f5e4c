#!/usr/bin/env bash
# Installs PostgreSQL from Debian's packages when it is missing, starts it on localhost:5432,
# gives user postgres the password that appsettings.json and the clients' DatabaseConnection use, and loads the schema
# into the ERP database (Demodb) and the Identity store (RadiusIdentity); then loads each SQL file
# named on the command line into the Identity store.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi

version=$(ls /usr/lib/postgresql | sort -V | tail -1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main -p 5432
pg_lsclusters -h | grep -q "^$version main .* online" || pg_ctlcluster "$version" main start
until pg_isready -q -h localhost -p 5432; do sleep 1; done

sql() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -p 5432 -v ON_ERROR_STOP=1 -q "$@"; }
sql -c "ALTER USER postgres PASSWORD '<password>'"
for db in Demodb:ERP RadiusIdentity:Identity; do
    name=${db%%:*}
    sql -tAc "SELECT 1 FROM pg_database WHERE datname = '$name'" | grep -q 1 || sql -c "CREATE DATABASE \"$name\""
    sql -d "$name" < "src/Schema/${db##*:}.sql"
done
for file in "$@"; do
    sql -d RadiusIdentity < "$file"
done
