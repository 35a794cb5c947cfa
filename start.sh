#!/usr/bin/env bash
# Builds the store and serves it on 127.0.0.1:$PORT (default 8080): Debian's fastcgi-mono-server4
# (on 127.0.0.1:$FCGI_PORT, default 9000) behind nginx. Ctrl-C or a kill of this script stops both.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
dotnet build Nop.slnx
web=$PWD/src/Web/Nop.Web
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    fastcgi_temp_path $run;
    server {
        listen 127.0.0.1:$PORT;
        root $web;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:"$web" --socket=tcp:127.0.0.1:$FCGI_PORT & pids=$!
nginx -p "$run" -c "$run/nginx.conf" & pids="$pids $!"
trap 'kill $pids 2>/dev/null' EXIT
trap exit INT TERM
echo "Storefront: http://127.0.0.1:$PORT/  Admin: http://127.0.0.1:$PORT/Admin"
wait
