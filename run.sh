#!/bin/sh
# Starts the shop at http://127.0.0.1:$PORT/shop/ (PORT 8080 unless set) until stopped: makes the
# database from its schema when it is missing, then serves the web root (src/, or WEBROOT) through
# fastcgi-mono-server4 (on FCGI_PORT, PORT+1 unless set) behind nginx.
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "${WEBROOT:-$here/src}" && pwd)
port=${PORT:-8080}
fcgi=${FCGI_PORT:-$((port + 1))}
[ -f "$root/App_Data/galriLor.db" ] || sqlite3 "$root/App_Data/galriLor.db" < "$root/App_Data/galriLor.sql"
work=$(mktemp -d)
chmod 777 "$work"
cat > "$work/nginx.conf" <<CONF
daemon off;
pid $work/nginx.pid;
error_log $work/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $work/body;
  fastcgi_temp_path $work/fastcgi;
  proxy_temp_path $work/proxy;
  uwsgi_temp_path $work/uwsgi;
  scgi_temp_path $work/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$port;
    location /shop/ {
      alias $root/;
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$request_filename;
    }
  }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/shop:"$root" /socket=tcp:127.0.0.1:$fcgi &
mono=$!
nginx -c "$work/nginx.conf" &
web=$!
trap 'kill $mono $web 2>/dev/null; rm -rf "$work"' EXIT
trap 'exit 0' INT TERM
wait
