#!/usr/bin/env bash
# Builds the site and starts it on 127.0.0.1 with a fresh MariaDB database made from db/.
# `bash run.sh test` runs the tests against it; `bash run.sh` serves http://127.0.0.1:8080/login.aspx
# until Ctrl-C. Either way it stops what it started, by process id.
set -eu
cd "$(dirname "$0")"
dotnet build -v q
run=$(mktemp -d)
pids=()
stop() {
    kill "${pids[@]}" 2>/dev/null || true
    wait
    rm -rf "$run"
}
trap stop EXIT

# MariaDB on port 3307, with the site's database user
mariadb-install-db --user=root --datadir="$run/db" --auth-root-authentication-method=socket > /dev/null
/usr/sbin/mariadbd --user=root --datadir="$run/db" --socket="$run/db.sock" --port=3307 --bind-address=127.0.0.1 --log-error="$run/db.log" &
pids+=($!)
for try in $(seq 60); do
    mariadb --socket="$run/db.sock" -e "select 1" > /dev/null 2>&1 && break
    sleep 1
done
mariadb --socket="$run/db.sock" -e "create database online_exam; create user online_exam@'127.0.0.1' identified by 'online_exam'; grant all on online_exam.* to online_exam@'127.0.0.1';"
cat db/schema.sql db/sample_data.sql | mariadb --socket="$run/db.sock" online_exam

# the site: fastcgi-mono-server4 behind nginx
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
pids+=($!)
nginx -p "$PWD/" -c nginx.conf -g "pid $run/nginx.pid;" &
pids+=($!)

# the first request compiles the site
for try in $(seq 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/login.aspx && break
    sleep 1
done

if [ "${1:-}" = test ]; then
    dotnet test tests --no-build
else
    echo "Serving http://127.0.0.1:8080/login.aspx; Ctrl-C stops it."
    wait
fi
