#!/usr/bin/env bash
# Serves the application on http://localhost:${PORT:-8080}: nginx in front of fastcgi-mono-server4.
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet build DeleteUpdateItemsDb
app=$PWD/DeleteUpdateItemsDb
port=${PORT:-8080}
conf=$(mktemp)
cat > "$conf" <<NGINX
daemon off;
pid $conf.pid;
error_log stderr;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $app;
        location / {
            fastcgi_pass 127.0.0.1:$((port + 1));
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
NGINX
fastcgi-mono-server4 /applications=/:"$app" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -c "$conf" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
wait
