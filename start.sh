#!/usr/bin/env bash
# Builds and serves the site on http://127.0.0.1:$PORT/ (8080) through nginx and fastcgi-mono-server4
# until stopped. SITE (src), PORT and FCGI_PORT (9000) may be set; NOBUILD=1 skips the build.
set -e
cd "$(dirname "$0")"
SITE=$(realpath "${SITE:-src}") PORT=${PORT:-8080} FCGI_PORT=${FCGI_PORT:-9000}
[ -n "$NOBUILD" ] || dotnet build src/EvreTix.csproj
[ -f "$SITE/App_Data/EvreTix.db" ] || sqlite3 "$SITE/App_Data/EvreTix.db" < "$SITE/App_Data/schema.sql"
RUN=$SITE/App_Data/run
mkdir -p "$RUN"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN;
  fastcgi_temp_path $RUN;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT &
FCGI_PID=$!
nginx -c "$RUN/nginx.conf" &
NGINX_PID=$!
trap 'kill $FCGI_PID $NGINX_PID; wait' EXIT
wait -n
