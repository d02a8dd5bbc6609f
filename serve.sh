#!/usr/bin/env bash
set -e
cd "$(dirname "$0")"
port=${1:-8080}
tmp=$(mktemp -d)
dotnet build src -nologo -v q
mkdir -p src/App_Data src/images
sed "s|PORT|$port|; s|FCGI|$((port + 1))|; s|SITE|$PWD/src|; s|TMP|$tmp|" nginx.conf > "$tmp/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$((port + 1)) &
mono=$!
nginx -c "$tmp/nginx.conf" &
trap 'kill $mono $!' EXIT
trap exit TERM INT
wait
