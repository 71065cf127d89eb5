-- SAM database schema for MariaDB: the tables and columns that the library's Query constants and
-- the tray's SQL use.
CREATE TABLE IF NOT EXISTS server_info (
  tcp_server_ip VARCHAR(64), server_service_port INT, client_service_port INT, server_manager_port INT,
  client_tray_port INT, version CHAR(1), sam_server_ip VARCHAR(64), sam_server_port INT
);
CREATE TABLE IF NOT EXISTS reportsettings (
  pc_use_yn CHAR(1) NOT NULL DEFAULT 'Y', print_job_yn CHAR(1) NOT NULL DEFAULT 'Y', usb_access_yn CHAR(1) NOT NULL DEFAULT 'Y',
  file_access_yn CHAR(1) NOT NULL DEFAULT 'Y', eventlog_yn CHAR(1) NOT NULL DEFAULT 'Y', modify_date DATETIME
);
CREATE TABLE IF NOT EXISTS renewaldatenotice (notice_day VARCHAR(16), create_date DATETIME, modify_date DATETIME);
CREATE TABLE IF NOT EXISTS filterd_softwares (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, manufacturer VARCHAR(255), software VARCHAR(255)
);
CREATE TABLE IF NOT EXISTS computer (
  id VARCHAR(64) PRIMARY KEY, pid VARCHAR(64) NOT NULL DEFAULT '', name VARCHAR(255), origin_name VARCHAR(255),
  status CHAR(1), ip VARCHAR(64), dept_id BIGINT, dept_name VARCHAR(255), exam_status CHAR(1), exam_date DATETIME,
  assign CHAR(1), is_control CHAR(1), is_admin CHAR(1), cpu VARCHAR(255), memory VARCHAR(255), os VARCHAR(255),
  graphic VARCHAR(255), c_version VARCHAR(64), s_version VARCHAR(64), mac VARCHAR(64), create_date DATETIME,
  modify_date DATETIME, sam_install_yn CHAR(1) NOT NULL DEFAULT 'N', device_type VARCHAR(64), purchase_date VARCHAR(32),
  place VARCHAR(255), pc_off_reason VARCHAR(255), note TEXT, use_usb_access CHAR(1)
);
CREATE TABLE IF NOT EXISTS pc_use (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64), on_time DATETIME, off_time DATETIME
);
CREATE TABLE IF NOT EXISTS screen_capture (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64), file_name VARCHAR(255), file_date DATE, file_time DATETIME
);
CREATE TABLE IF NOT EXISTS screen_capture_pc (id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64));
CREATE TABLE IF NOT EXISTS software (
  id VARCHAR(64) PRIMARY KEY, type CHAR(1), manufacturer VARCHAR(255), name VARCHAR(255), version VARCHAR(64),
  unit VARCHAR(16), unit2 CHAR(1), status CHAR(1), purchase_num INT NOT NULL DEFAULT 0, period VARCHAR(64), sn VARCHAR(255),
  purchase_date DATETIME NOT NULL, price BIGINT NOT NULL DEFAULT 0, renew_date DATETIME NOT NULL,
  install_num INT NOT NULL DEFAULT 0, exceed_num INT NOT NULL DEFAULT 0, lost_num INT NOT NULL DEFAULT 0,
  install_file VARCHAR(255), note TEXT, create_date DATETIME NOT NULL, modify_date DATETIME NOT NULL,
  url VARCHAR(255), url_id VARCHAR(255), url_pw VARCHAR(255)
);
CREATE TABLE IF NOT EXISTS license (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, swid VARCHAR(64) NOT NULL, file VARCHAR(255) NOT NULL, description VARCHAR(255)
);
CREATE TABLE IF NOT EXISTS software_mapping (
  idx BIGINT AUTO_INCREMENT PRIMARY KEY, id VARCHAR(64) NOT NULL, mappingname VARCHAR(255) NOT NULL
);
CREATE TABLE IF NOT EXISTS software_install (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64) NOT NULL, swid VARCHAR(64) NOT NULL, type CHAR(1),
  request TEXT, response TEXT, status CHAR(1), request_date DATETIME, response_date DATETIME
);
CREATE TABLE IF NOT EXISTS pcsoftware (
  id VARCHAR(64) PRIMARY KEY, exam_request_id BIGINT, pcid VARCHAR(64) NOT NULL, type CHAR(1), commercial CHAR(1),
  manufacturer VARCHAR(255), name VARCHAR(255), exe VARCHAR(255), version VARCHAR(64), install_date DATETIME,
  install_path VARCHAR(1024), uninstall_string VARCHAR(1024), create_date DATETIME NOT NULL, modify_date DATETIME NOT NULL,
  system_component CHAR(1) NOT NULL DEFAULT 'N', sam_explain VARCHAR(255), serialnumber VARCHAR(255)
);
CREATE TABLE IF NOT EXISTS mysoftware_mapping (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, myswid VARCHAR(64), pcswid VARCHAR(64)
);
CREATE TABLE IF NOT EXISTS pcsoftware_delete (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64), pcswid VARCHAR(64), is_read CHAR(1) NOT NULL DEFAULT 'N',
  is_delete CHAR(1) NOT NULL DEFAULT 'N', rdate DATETIME
);
CREATE TABLE IF NOT EXISTS exam_request (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64), reg CHAR(1), exe CHAR(1), msi CHAR(1), file CHAR(1),
  file_name VARCHAR(255), font CHAR(1), eventlog CHAR(1), status CHAR(1), errmsg TEXT, create_date DATETIME, modify_date DATETIME
);
CREATE TABLE IF NOT EXISTS exam_request_pc (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, exam_request_id BIGINT, status CHAR(1), pcid VARCHAR(64),
  failnum INT NOT NULL DEFAULT 0, failcode INT, errmsg TEXT, create_date DATETIME, modify_date DATETIME
);
CREATE TABLE IF NOT EXISTS server_service (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, ip VARCHAR(64), status CHAR(1), create_date DATETIME, modify_date DATETIME
);
CREATE TABLE IF NOT EXISTS message (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, type CHAR(1), pcid VARCHAR(64), dept_id BIGINT, msg TEXT, valid CHAR(1),
  read_count INT NOT NULL DEFAULT 0, create_date DATETIME
);
CREATE TABLE IF NOT EXISTS message_file (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, message_id BIGINT, name VARCHAR(255)
);
CREATE TABLE IF NOT EXISTS pc_for_message (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, message_id BIGINT, pcid VARCHAR(64), is_read CHAR(1) NOT NULL DEFAULT 'N'
);
CREATE TABLE IF NOT EXISTS computer_policy (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64), use_date DATE, from_time DATETIME, to_time DATETIME,
  request TEXT, response TEXT, status CHAR(1), request_date DATETIME, response_date DATETIME
);
CREATE TABLE IF NOT EXISTS eventlog (
  id BIGINT AUTO_INCREMENT PRIMARY KEY, eventid BIGINT, event_date DATETIME, software VARCHAR(255), description TEXT,
  event_user VARCHAR(255), pcid VARCHAR(64), event_name VARCHAR(255)
);
