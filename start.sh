#!/usr/bin/env bash
# Instala o que falta, prepara os bancos, compila e serve o site em http://127.0.0.1:8080/
# (fastcgi-mono-server4 atrás do nginx, em segundo plano). Pode ser executado de novo.
set -euo pipefail
raiz=$(cd "$(dirname "$0")" && pwd)
site="$raiz/src"
run="$raiz/.run"
mkdir -p "$run"

pacotes="mono-devel mono-fastcgi-server4 libmono-system-web4.0-cil libmono-system-web-extensions4.0-cil libmono-sqlite4.0-cil libsqlite3-0 sqlite3 nginx mariadb-server curl"
if ! dpkg -s $pacotes >/dev/null 2>&1; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends $pacotes
fi

# MariaDB (no lugar do MySQL): banco, usuário e tabela quando faltam.
service mariadb start >/dev/null 2>&1
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS cyvenex CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'cyvenex'@'localhost' IDENTIFIED BY 'cyvenex';
CREATE USER IF NOT EXISTS 'cyvenex'@'127.0.0.1' IDENTIFIED BY 'cyvenex';
GRANT ALL ON cyvenex.* TO 'cyvenex'@'localhost';
GRANT ALL ON cyvenex.* TO 'cyvenex'@'127.0.0.1';
SQL
mariadb cyvenex < "$site/BancoDeDados/tb_associada.sql"

# Manual IFRA: o arquivo do Access, aberto como SQLite pelo stand-in.
[ -f "$site/BancoDeDados/Cyvenex.mdb" ] || sqlite3 "$site/BancoDeDados/Cyvenex.mdb" < "$site/BancoDeDados/tb_ingrediente.sql"
mkdir -p "$site/Upload"

dotnet build "$site/Cyvenex.csproj" -nologo -v q

# Servidor: para o anterior, se houver, e sobe de novo.
pkill -f "master process nginx -c .*/\.run/nginx\.conf" 2>/dev/null || true
pkill -f "fastcgi-mono-server4.exe .*/socket=tcp:127.0.0.1:9123" 2>/dev/null || true
sleep 1
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  charset utf-8;
  server {
    listen 127.0.0.1:8080;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9123;
    }
  }
}
CONF
# CaminhoArquivoUpload é relativo: o servidor roda dentro de src/.
cd "$site"
setsid fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9123 < /dev/null > "$run/fastcgi.log" 2>&1 &
nginx -c "$run/nginx.conf" < /dev/null > /dev/null 2>&1
for _ in $(seq 120); do
  curl -s -o /dev/null -f http://127.0.0.1:8080/Admin/Login.aspx && { echo "Site em http://127.0.0.1:8080/"; exit 0; }
  sleep 1
done
echo "O site não respondeu: veja $run/fastcgi.log" >&2
exit 1
