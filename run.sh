#!/usr/bin/env bash
# StaffTimeAttendance: installs what is missing, starts PostgreSQL, creates the database, builds the site and
# serves it with fastcgi-mono-server4 behind nginx on http://127.0.0.1:8080/.
#   ./run.sh start   leaves the site running for use (the database is created when it is missing)
#   ./run.sh test    creates the database anew, runs the tests, stops what it started; fails when a test fails
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-}
[ "$mode" = start ] || [ "$mode" = test ] || { echo "usage: $0 start|test" >&2; exit 2; }
site=$PWD/StaffTimeAttendance
state=/tmp/stafftimeattendance
db=stafftimeattendance
mkdir -p "$state"

missing=""
for package in mono-devel mono-fastcgi-server4 nginx-light postgresql curl; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi

stop_site() {
    pkill -f "fastcgi-mono-server4.exe .*/socket=tcp:127.0.0.1:9000" || true
    pkill -f "nginx -c $state/nginx.conf" || true
    sleep 1
}
postgres_started=""
if [ "$mode" = test ]; then
    trap 'stop_site; [ -z "$postgres_started" ] || service postgresql stop' EXIT
fi
service postgresql status >/dev/null 2>&1 || { service postgresql start; postgres_started=1; }
su postgres -c "psql -qtA" <<SQL
SELECT 'CREATE ROLE $db LOGIN PASSWORD ''$db''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$db') \gexec
$([ "$mode" = test ] && echo "DROP DATABASE IF EXISTS $db WITH (FORCE);")
SELECT 'CREATE DATABASE $db OWNER $db' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = '$db') \gexec
SQL
export PGPASSWORD=$db
if [ -z "$(psql -h 127.0.0.1 -U $db -qtAc "SELECT to_regclass('users')")" ]; then
    psql -h 127.0.0.1 -U $db -q -v ON_ERROR_STOP=1 -f "$site/Database/schema.sql"
fi

dotnet build "$site/StaffTimeAttendance.csproj" -nologo -v q -clp:"ErrorsOnly;NoSummary"

stop_site
setsid fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 > "$state/fastcgi.log" 2>&1 &
cat > "$state/nginx.conf" <<CONF
pid $state/nginx.pid;
error_log $state/nginx-error.log;
events {}
http {
    access_log off;
    client_body_temp_path $state;
    server {
        listen 127.0.0.1:8080;
        root $site;
        location = / { return 302 /Login.aspx; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nginx -c "$state/nginx.conf" -e "$state/nginx-error.log"
for _ in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx && break
    sleep 2
done
curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx || { echo "the site did not start; see $state" >&2; exit 1; }

if [ "$mode" = start ]; then
    echo "StaffTimeAttendance: http://127.0.0.1:8080/Login.aspx (user admin, password admin)"
else
    dotnet test tests/StaffTimeAttendance.Tests.csproj -nologo
fi
