#!/usr/bin/env bash
# Serves src/ at http://127.0.0.1:8080/: nginx in front of fastcgi-mono-server4. Runs in the
# foreground; stopping it stops both. Build first (dotnet build).
cd "$(dirname "$0")"
mkdir -p .nginx
fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9000 &
nginx -p .nginx/ -c "$PWD/nginx.conf" -g 'daemon off;' &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap 'exit 143' INT TERM
wait -n
