#!/bin/bash
# Starts the site on 127.0.0.1:8080: MariaDB and the SQL Server stand-in (scripts/db.sh),
# fastcgi-mono-server4 and nginx. Build first (README). `scripts/start.sh stop` stops all.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run"; SITE="$ROOT/Resources/src"; PORT="${PORT:-8080}"
mkdir -p "$RUN"
stop_site() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
  [ -f "$RUN/linkexchange.pid" ] && kill "$(cat "$RUN/linkexchange.pid")" 2>/dev/null || true
  rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid" "$RUN/linkexchange.pid"
}
if [ "$1" = stop ]; then stop_site; "$ROOT/scripts/db.sh" stop; exit 0; fi
"$ROOT/scripts/db.sh" start
stop_site; sleep 1
mkdir -p "$SITE/App_Data" "$SITE/xml" "$SITE/uploadfiles"/{images,ProSmlPic,ProBigPic,ProVideo,ProTxt,catPic,downloadfile,downloadpic}
# The front XSL files read these before any admin save has written them.
for f in IndexPro proMenu AD IndexADLink newsIndex newsRecommend newsMenu pagesMenu vedio exchangeRate commentNews commentPro; do [ -f "$SITE/xml/$f.xml" ] || echo '<root/>' > "$SITE/xml/$f.xml"; done
sqlite3 "$SITE/App_Data/aspnetdb.sqlite" < "$ROOT/scripts/profile.sql"
cat > "$RUN/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_body_temp_path $RUN/nginx-body;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    index index.aspx;
    location = / { return 302 /en/index/index.aspx; }   # the home page
    location ~ (\.(aspx|ascx|ashx|axd|asmx|asax|master|config|cs|resx|sqlite)$|^/(bin|App_Code|App_Data|App_GlobalResources)/) {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
rm -rf "/tmp/$(whoami)-temp-aspnet-0"   # Mono's compiled pages: rebuilt on first request
cd "$SITE"
nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:9000 > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf"
# Stand-in for the link-exchange service that pages/link and pages/resource read (appSettings linkExchangeUrl).
nohup python3 "$ROOT/stubs/LinkExchange/linkExchange.py" 8091 > "$RUN/linkexchange.log" 2>&1 &
echo $! > "$RUN/linkexchange.pid"
for i in $(seq 1 60); do
  curl -sf -o /dev/null "http://127.0.0.1:$PORT/manage/system/login.aspx" && break; sleep 1
done
echo "Site: http://127.0.0.1:$PORT/manage/system/login.aspx"
