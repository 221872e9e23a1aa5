#!/usr/bin/env bash
# Starts the panel on loopback: fastcgi-mono-server4 behind nginx, and prints its URL.
# Usage: ./start.sh [web root] [port]   (default: this repo's BRARENEX.Web, built first, on port 8080)
# It runs until stopped (Ctrl-C, or a signal to its process group).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "${1:-$here/BRARENEX.Web}" && pwd)
port=${2:-8080}
fcgi_port=$((port + 1))
if [ -z "${1:-}" ]; then dotnet build "$root/BRARENEX.Web.csproj" -nologo -v q; fi
run=$(mktemp -d)
sed -e "s|@RUN@|$run|g" -e "s|@ROOT@|$root|g" -e "s|@PORT@|$port|g" -e "s|@FCGI_PORT@|$fcgi_port|g" "$here/nginx.conf" > "$run/nginx.conf"
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi_port > "$run/fastcgi.log" 2>&1 &
fcgi=$!
nginx -c "$run/nginx.conf" -p "$run" &
web=$!
trap 'kill $fcgi $web 2>/dev/null; rm -rf "$run"' EXIT INT TERM
echo "Panel: http://127.0.0.1:$port/"
wait -n $fcgi $web
