#!/usr/bin/env bash
# Stand-in for SQL Server: starts a local MariaDB with a data folder of its own (made on the first run),
# creates the database and its user, and loads db/Escolar.sql. Running it again keeps the data.
#   bash stubs/mariadb.sh [base] [--nueva]    base: Escolar unless given; --nueva: drop it first
set -e
cd "$(dirname "$0")/.."
BASE="${1:-Escolar}"
DIR="${ESCOLAR_MARIADB:-$HOME/.materias_escolar}"
SOCKET="$DIR/mariadb.sock"
cliente() { mariadb --socket="$SOCKET" -uroot "$@"; }

if ! mariadb-admin --socket="$SOCKET" -uroot ping >/dev/null 2>&1; then
  mkdir -p "$DIR"
  [ -d "$DIR/datos/mysql" ] || mariadb-install-db --no-defaults --datadir="$DIR/datos" --user="$(id -un)" \
    --auth-root-authentication-method=socket >"$DIR/instalacion.log" 2>&1
  nohup /usr/sbin/mariadbd --no-defaults --datadir="$DIR/datos" --socket="$SOCKET" --port=3307 \
    --bind-address=localhost --lower-case-table-names=1 --character-set-server=utf8mb4 \
    --user="$(id -un)" --pid-file="$DIR/mariadb.pid" >"$DIR/mariadb.log" 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --socket="$SOCKET" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi

[ "$2" = "--nueva" ] && cliente -e "DROP DATABASE IF EXISTS \`$BASE\`"
cliente -e "CREATE DATABASE IF NOT EXISTS \`$BASE\` CHARACTER SET utf8mb4;
            CREATE USER IF NOT EXISTS 'escolar'@'localhost' IDENTIFIED BY 'escolar';
            GRANT ALL ON \`$BASE\`.* TO 'escolar'@'localhost';"
cliente "$BASE" < db/Escolar.sql
