#!/bin/bash
# Builds src/, makes its database and serves the web app on 127.0.0.1:$PORT (8080) until stopped
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080} FCGI=${FCGI:-9000} run=$(mktemp -d)
dotnet build src -v q
mkdir -p src/App_Data
sqlite3 src/App_Data/islamicporta.db < src/schema.sql
sed "s|RUN|$run|; s|PORT|$PORT|; s|SRC|$PWD/src|; s|FCGI|$FCGI|" nginx.conf > $run/nginx.conf
fastcgi-mono-server4 /applications=/:$PWD/src/ /socket=tcp:127.0.0.1:$FCGI &
nginx -c $run/nginx.conf -g 'daemon off;' &
trap 'kill %1 %2' EXIT
wait
