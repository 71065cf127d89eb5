#!/bin/bash
# Starts the tray program for this PC: bash start.sh <this PC's computer id>
# MariaDB up with the schema (database sam), this PC's computer row and the server_info row written
# where absent, config.xml written where absent, the file server replacement started on port 9880
# (serving $SAM_FILES, default ~/samfiles), then the tray. Without a display it runs under Xvfb with
# trayer as the system tray.
set -e
ID=${1:?usage: bash start.sh <computer id>}
cd "$(dirname "$0")"
bash db.sh sam
# The id and the host name reach the computer row as data (the mysql client has no parameters).
printf '%s\t%s\t%s\n' "$ID" "$ID" "$(hostname)" | mysql --local-infile=1 -uroot sam -e "
  LOAD DATA LOCAL INFILE '/dev/stdin' IGNORE INTO TABLE computer (id, pid, name)
    SET ip='127.0.0.1', dept_id=1, dept_name='SAM', status='N', sam_install_yn='Y', create_date=NOW(), modify_date=NOW();
  INSERT INTO server_info (tcp_server_ip, server_service_port, client_service_port, server_manager_port, client_tray_port, version, sam_server_ip, sam_server_port)
    SELECT '127.0.0.1', 9802, 9803, 9804, 9801, 'D', '127.0.0.1', 9805 FROM dual WHERE NOT EXISTS (SELECT * FROM server_info);"
CONFIG_DIR=/usr/share/SamClientTray
mkdir -p "$CONFIG_DIR"
[ -f "$CONFIG_DIR/config.xml" ] || cat > "$CONFIG_DIR/config.xml" <<XML
<config>
  <mysql><server>127.0.0.1</server><database>sam</database><port>3306</port><id>sam</id><password>$(printf sampw | base64)</password></mysql>
  <ftp><server>http://127.0.0.1</server><port>9880</port><user>sam</user><password></password></ftp>
</config>
XML
dotnet build SamClient.slnx -v q -nologo >/dev/null
SAM_FILES=${SAM_FILES:-$HOME/samfiles}
mkdir -p "$SAM_FILES"
(exec mono stubs/FileServer/bin/Debug/net48/FileServer.exe "$SAM_FILES" 9880 >/dev/null 2>&1 &)
export MONO_IOMAP=all
TRAY=SamClientTray/bin/Debug/net48/SamClientTray.exe
if [ -n "$DISPLAY" ]; then
  exec mono "$TRAY" "$ID"
else
  exec xvfb-run -a bash -c "(command -v trayer >/dev/null && trayer &) ; exec mono '$TRAY' '$ID'"
fi
