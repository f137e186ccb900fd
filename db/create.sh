#!/bin/sh
# Creates the sample database on this machine's PostgreSQL (Debian's cluster 15/main):
# role and database mkt (password mkt), the orafce extension, the schema and the sample data.
set -e
cd "$(dirname "$0")"
# A server killed without a shutdown leaves its socket lock, which pg_ctlcluster does not clear
# and postgres refuses while the dead server's pid lingers: drop it when the cluster is down.
if ! pg_lsclusters -h 15 main | grep -q online; then
	rm -f /var/run/postgresql/.s.PGSQL.5432.lock
	pg_ctlcluster 15 main start
fi
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
SELECT 'CREATE ROLE mkt LOGIN PASSWORD ''mkt''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'mkt')\gexec
SELECT 'CREATE DATABASE mkt OWNER mkt' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'mkt')\gexec
\c mkt
SET client_min_messages = warning;
CREATE EXTENSION IF NOT EXISTS orafce;
ALTER DATABASE mkt SET search_path = "$user", public, oracle;
SQL
PGPASSWORD=mkt psql -h localhost -U mkt -d mkt -q -v ON_ERROR_STOP=1 -f schema.sql -f sample.sql
