#!/usr/bin/env bash
# bash run.sh test: builds PROJETO and runs its tests. bash run.sh start: builds and serves it.
# Both install what is missing, start a private MariaDB on 127.0.0.1:3307 with db/schema.sql loaded,
# and stop all they started when they end.
set -euo pipefail
cd "$(dirname "$0")"
missing=$(for p in mono-devel mono-fastcgi-server4 nginx-light mariadb-server; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$missing" ]; then apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing; fi
D=$PWD/.data; mkdir -p $D
pids=()
trap 'kill ${pids[*]} 2>/dev/null; wait' EXIT
trap 'exit 130' INT TERM
[ -d $D/db/mysql ] || mariadb-install-db --no-defaults --user=root --datadir=$D/db --auth-root-authentication-method=normal --skip-test-db >$D/install.log
mariadbd --no-defaults --user=root --datadir=$D/db --socket=$D/mariadb.sock --port=3307 --bind-address=127.0.0.1 >$D/mariadb.log 2>&1 & pids+=($!)
sql="mariadb --no-defaults --protocol=tcp -h127.0.0.1 -P3307 -uroot"
for i in $(seq 60); do $sql -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
$sql < db/schema.sql
export MONO_IOMAP=all
if [ "${1:-}" = test ]; then dotnet test tests/Tests.csproj; exit; fi
dotnet build PROJETO.csproj
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 >$D/mail.log 2>&1 & pids+=($!)
fastcgi-mono-server4 /applications=/:$PWD/web /socket=tcp:127.0.0.1:9000 >$D/fastcgi.log 2>&1 & pids+=($!)
cat >$D/nginx.conf <<CONF
daemon off; pid $D/nginx.pid; error_log $D/nginx.log;
events {}
http { server { listen 127.0.0.1:8080; access_log off; root $PWD/web;
  location / { include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:9000; } } }
CONF
nginx -c $D/nginx.conf & pids+=($!)
for p in CONS_ENVIAR_IDPBSEDE PrvSelecionarSupervisor Processos EmailComprovanteCorrentista; do echo "http://127.0.0.1:8080/$p.aspx"; done
echo "Mail sent goes to $D/mail.log. Ctrl-C stops all."
wait
