#!/bin/bash
# Starts the site on 127.0.0.1: bash serve.sh [PORT] [SITE_FOLDER], by default 8080 and src.
# fastcgi-mono-server4 runs the ASP.NET pages behind nginx; the database is made from the schema if missing.
port=${1:-8080}
site=$(cd "${2:-$(dirname "$0")/src}" && pwd)
run=$(mktemp -d)
[ -f "$site/App_Data/nite.db" ] || sqlite3 "$site/App_Data/nite.db" < "$site/App_Data/schema.sql"
cat > "$run/nginx.conf" <<CONF
user root;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$run/fcgi.sock;
        }
    }
}
CONF
trap 'kill $(jobs -p); rm -rf "$run"' EXIT
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fcgi.sock" &
nginx -c "$run/nginx.conf" -g 'daemon off;' &
wait
