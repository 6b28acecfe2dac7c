#!/usr/bin/env bash
# Serves the built site in src/ at http://127.0.0.1:$PORT/ (8080 unless PORT is set): Mono's FastCGI
# server runs the application on PORT+1 and nginx hands it the requests. Build first: dotnet build src
set -eu
site=$(cd "$(dirname "$0")/src" && pwd)
port=${PORT:-8080}
fastcgi=$((port + 1))
tmp=$(mktemp -d)
cat > "$tmp/nginx.conf" <<EOF
pid $tmp/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fastcgi;
        }
    }
}
EOF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi &
mono=$!
nginx -c "$tmp/nginx.conf" -e "$tmp/error.log" -g 'daemon off;' &
web=$!
trap 'kill $mono $web 2>/dev/null; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$port/"
wait
