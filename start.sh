#!/usr/bin/env bash
set -e
cd "$(dirname "$0")"
packages="mono-fastcgi-server4 nginx-light mariadb-server curl"
dpkg -s $packages &>/dev/null || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
dotnet build src -o src/bin
mysqld_safe &>/dev/null &
until mysqladmin ping &>/dev/null; do sleep 1; done
mysql -e "CREATE DATABASE IF NOT EXISTS pos; GRANT ALL ON pos.* TO pos@'127.0.0.1' IDENTIFIED BY 'pos'"
mysql pos < schema.sql
pkill -f fastcgi-mono-server4.exe && sleep 2 || true
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &>/tmp/fastcgi-mono.log &
nginx -c "$PWD/nginx.conf" -s reload 2>/dev/null || nginx -c "$PWD/nginx.conf"
url=http://127.0.0.1:8080/listPermissionGroup.aspx
curl -sf --retry 60 --retry-all-errors --retry-delay 1 -o /dev/null $url
echo $url
