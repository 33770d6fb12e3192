#!/usr/bin/env bash
# Builds the site and serves src/WebApplication2 on http://127.0.0.1:$PORT (default 8080) until stopped:
# fastcgi-mono-server4 on a unix socket behind nginx, both with their files in a temp folder of their own.
set -e
cd "$(dirname "$0")"
app=$PWD/src/WebApplication2
dotnet build "$app" -nologo -v q
dir=$(mktemp -d)
chmod 755 "$dir"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$dir"' EXIT
trap 'exit 0' INT TERM
cat > "$dir/nginx.conf" <<CONF
daemon off;
pid nginx.pid;
events {}
http {
    access_log off;
    client_body_temp_path body;
    fastcgi_temp_path fastcgi;
    proxy_temp_path proxy;
    scgi_temp_path scgi;
    uwsgi_temp_path uwsgi;
    server {
        listen 127.0.0.1:${PORT:-8080};
        root $app;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$dir/fastcgi.sock;
        }
    }
}
CONF
(umask 0; exec fastcgi-mono-server4 /applications=/:"$app" /socket=unix:"$dir/fastcgi.sock") &
nginx -p "$dir" -c nginx.conf -e stderr &
wait -n
