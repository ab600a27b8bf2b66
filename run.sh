#!/usr/bin/env bash
# TELLAVIO's web transaction CoEscala on this machine: PostgreSQL 15, fastcgi-mono-server4 and nginx on 127.0.0.1.
#   ./run.sh start   installs what is missing, builds, starts everything and prints the URL
#   ./run.sh stop    ends what start started
#   ./run.sh test    start, the tests, stop; exits with the tests' code
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
WEB=$ROOT/src/GeneXus/TELLAVIO-12_7_2026-C__Net
RUN=$ROOT/.run
URL=http://127.0.0.1:8080/coescala.aspx
FASTCGI=127.0.0.1:9000

install_packages() {
	local missing=() package
	for package in mono-runtime libmono-system-web4.0-cil mono-fastcgi-server4 nginx postgresql-15; do
		dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
	done
	if [ ${#missing[@]} -gt 0 ]; then
		apt-get update -q
		DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}"
	fi
}

as_postgres() {
	runuser -u postgres -- "$@"
}

start_database() {
	pg_lsclusters -h | grep -q '^15 *main ' || pg_createcluster 15 main
	if ! pg_lsclusters -h | grep -q '^15 *main .*online'; then
		pg_ctlcluster 15 main start
		touch "$RUN/postgresql.started"
	fi
	as_postgres psql -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'tellavio'" | grep -q 1 \
		|| as_postgres psql -qc "CREATE ROLE tellavio LOGIN PASSWORD 'tellavio'"
	as_postgres psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'tellavio'" | grep -q 1 \
		|| as_postgres createdb -O tellavio tellavio
	PGPASSWORD=tellavio psql -h 127.0.0.1 -U tellavio -d tellavio -q -v ON_ERROR_STOP=1 -f "$WEB/apps/schema.sql"
}

write_nginx_conf() {
	mkdir -p "$RUN/nginx"
	cat > "$RUN/nginx.conf" <<EOF
user root;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
	include /etc/nginx/mime.types;
	access_log $RUN/nginx-access.log;
	client_body_temp_path $RUN/nginx/body;
	proxy_temp_path $RUN/nginx/proxy;
	fastcgi_temp_path $RUN/nginx/fastcgi;
	uwsgi_temp_path $RUN/nginx/uwsgi;
	scgi_temp_path $RUN/nginx/scgi;
	charset utf-8;
	charset_types text/css application/javascript;
	server {
		listen 127.0.0.1:8080;
		root $WEB;
		location = / { return 302 /coescala.aspx; }
		location = /gxgral.js { alias $ROOT/stubs/gxgral.js; }
		location ~ ^/[^/]+\.aspx\$ {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass $FASTCGI;
		}
		location ~ ^/[^/]+\.(js|css|htm)\$ { }
		location / { return 404; }
	}
}
EOF
}

start() {
	install_packages
	mkdir -p "$RUN"
	dotnet build "$WEB/TELLAVIO.csproj" -c Release -nologo -v q
	start_database
	fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:"$FASTCGI" > "$RUN/fastcgi.log" 2>&1 &
	echo $! > "$RUN/fastcgi.pid"
	write_nginx_conf
	nginx -c "$RUN/nginx.conf"
	for _ in $(seq 60); do
		if [ "$(curl -s -o /dev/null -w '%{http_code}' "$URL")" = 200 ]; then
			echo "$URL"
			return 0
		fi
		sleep 1
	done
	echo "the page did not answer; see $RUN/fastcgi.log" >&2
	return 1
}

stop() {
	[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
	[ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
	[ -f "$RUN/postgresql.started" ] && pg_ctlcluster 15 main stop || true
	rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid" "$RUN/postgresql.started"
}

case "${1:-}" in
	start) start ;;
	stop) stop ;;
	test)
		trap stop EXIT
		start
		dotnet test "$ROOT/tests/TELLAVIO.Tests.csproj" -nologo
		;;
	*) echo "usage: $0 start|stop|test" >&2; exit 2 ;;
esac
