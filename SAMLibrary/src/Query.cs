/*
 * Holds the application's SQL as public constant strings on one class, grouped by table: users,
 * computers, hardware, software with its install and mapping records, process monitoring,
 * messages, USB and file-access logs, exam requests and settings rows. Nothing runs here. Each
 * string carries @name placeholders that the executing code must bind under exactly those names,
 * and the MySQL functions used (IFNULL, TIMESTAMPDIFF, uuid(), AUTO_INCREMENT) tie the text to
 * that server. The members are const, so other assemblies compile the text into themselves and
 * only see a change once they are rebuilt.
 */
using System;
using System.Linq;

namespace SAMLibrary
{
    /// <summary>
    /// Its only members are public const strings, so reading a statement needs no instance.
    /// </summary>
    public class Query
    {
        #region User SQL
        public const String USER_UPDATE = "UPDATE user SET pwd=@pwd, modify_date=@modify_date WHERE id=@id";
        /// <summary>
        /// Returns id and pwd for one user; an empty result means the id is unknown.
        /// </summary>
        public const String USER_SELECT_ID = "SELECT id, pwd FROM user WHERE id = @id";

        /// <summary>
        /// Has no WHERE clause, so count is the total number of user rows, and 0 on an empty table.
        /// </summary>
        public const String USER_EXISTS = "SELECT COUNT(id) AS count FROM user";
        /// <summary>
        /// Leaves modify_date out of the column list, so a new user starts with the table default
        /// there.
        /// </summary>
        public const String USER_ADD = "INSERT INTO user (id, pwd, create_date, client_tmppwd) VALUES (@id, @pwd, @create_date, @client_tmppwd)";

        /// <summary>
        /// count is the number of rows matching both id and the bound pwd as stored, so 0 means the
        /// pair did not match.
        /// </summary>
        public const String USER_LOGIN = "SELECT COUNT(id) AS count FROM user WHERE id = @id AND pwd = @pwd";
        public const String USER_PWD_UPDATE = "UPDATE user SET pwd=@newpwd, modify_date = @modify_date WHERE id = @id AND pwd = @pwd";

        /// <summary>
        /// IFNULL turns a NULL client_tmppwd into an empty string, so readers never get NULL. With
        /// no WHERE clause, one row comes back per user.
        /// </summary>
        public const String USER_CLIENT_TMPPWD_SELECT = "SELECT IFNULL(client_tmppwd, '') AS client_tmppwd FROM user";
        /// <summary>
        /// Has no WHERE clause, so it sets client_tmppwd on every user row at once.
        /// </summary>
        public const String USER_CLIENT_TMPPWD_UPDATE = "UPDATE user SET client_tmppwd = @tmppwd";
        #endregion

        #region Pc SQL
        /// <summary>
        /// Selects one computer by id, taking exam_status and exam_date as stored on the computer
        /// row itself; zero rows when the id is absent.
        /// </summary>
        public const String COMPUTER_SELECT = "SELECT id, pid, name, status, ip, dept_id, dept_name, exam_status, exam_date, assign, is_control, is_admin, cpu, memory, os, graphic, c_version, s_version, mac, create_date, modify_date FROM computer WHERE id=@id";
        /// <summary>
        /// Same column list as COMPUTER_SELECT plus use_usb_access as the last column, so code
        /// reading by ordinal sees one extra column.
        /// </summary>
        public const String COMPUTER_SELECT_FOR_SERVICE = "SELECT id, pid, name, status, ip, dept_id, dept_name, exam_status, exam_date, assign, is_control, is_admin, cpu, memory, os, graphic, c_version, s_version, mac, create_date, modify_date, use_usb_access FROM computer WHERE id=@id";
        /// <summary>
        /// Lists installed computers (sam_install_yn 'Y') with the status and date of each one's
        /// newest exam_request_pc row. The subquery x finds the greatest create_date per pcid, and
        /// joining back on both pcid and that date picks the row. The LEFT OUTER JOIN keeps
        /// computers never examined, with NULL exam fields; if two rows of one PC share the top
        /// create_date, that computer appears twice.
        /// </summary>
        public const String COMPUTER_SELECTALL = @"
            SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, e.create_date exam_date, c.assign, c.is_control, c.is_admin, 
	            c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date 
            FROM computer c LEFT OUTER JOIN (
	            SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date 
                from exam_request_pc p, (SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid) x 
                WHERE x.pcid = p.pcid AND x.max_date = p.create_date
            ) e ON c.id = e.pcid
            WHERE c.sam_install_yn = 'Y';";
        /// <summary>
        /// Extends COMPUTER_SELECTALL with off_time and on_time from the pc_use row whose on_time
        /// is greatest for that PC, chosen by a row-value IN on (pcid, on_time). PCs with no pc_use
        /// rows get NULL times.
        /// </summary>
        public const String COMPUTER_SELECTALL2 = @"
            SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, e.create_date exam_date, c.assign, c.is_control, c.is_admin, 
	            c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date, t.off_time, t.on_time 
            FROM computer c LEFT OUTER JOIN (
	            SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date 
                from exam_request_pc p, (
		            SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid
	            ) x 
                WHERE x.pcid = p.pcid AND x.max_date = p.create_date
            ) e ON c.id = e.pcid LEFT OUTER JOIN (
	            SELECT pcid, on_time, off_time FROM pc_use 
                WHERE (pcid, on_time) in (SELECT pcid, max(on_time) FROM pc_use GROUP BY pcid)
            ) t ON t.pcid = c.id 
            WHERE c.sam_install_yn = 'Y';";
        /// <summary>
        /// Same joins as COMPUTER_SELECTALL, but exam_date comes from the computer row
        /// (c.exam_date) while exam_status still comes from the newest exam_request_pc row, so the
        /// two values can describe different exams.
        /// </summary>
        public const String COMPUTER_SELECTALL3 = @"
            SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, c.exam_date, c.assign, c.is_control, c.is_admin, 
	            c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date 
            FROM computer c LEFT OUTER JOIN (
	            SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date 
                from exam_request_pc p, (
		            SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid
	            ) x 
                WHERE x.pcid = p.pcid AND x.max_date = p.create_date
            ) e ON c.id = e.pcid 
            WHERE c.sam_install_yn = 'Y';";
        /// <summary>
        /// Picks the newest exam_request_pc and pc_use rows by greatest id instead of greatest
        /// date, so ties on a date cannot duplicate a computer. dept_name is read from department
        /// through a LEFT JOIN, giving NULL when dept_id matches no department rather than the name
        /// copy stored on the computer.
        /// </summary>
        public const String COMPUTER_SELECTALL4 = @"
            SELECT c.id, c.pid, c.name, c.dept_id, d.name dept_name, c.status, c.ip, e.status exam_status, c.exam_date, c.assign, c.is_control, c.is_admin, 
	            c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date, t.off_time, t.on_time 
            FROM computer c LEFT OUTER JOIN department d 
            ON c.dept_id = d.id LEFT OUTER JOIN (
	            SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date 
                from exam_request_pc p, (
		            SELECT MAX(id) max_id, pcid FROM exam_request_pc GROUP BY pcid
	            ) x 
                WHERE x.pcid = p.pcid AND x.max_id = p.id
            ) e ON c.id = e.pcid LEFT OUTER JOIN (
	            SELECT pcid, on_time, off_time 
                FROM pc_use pu, (
		            SELECT max(id) id FROM pc_use GROUP BY pcid
	            ) mpu WHERE pu.id = mpu.id
            ) t ON t.pcid = c.id 
            WHERE c.sam_install_yn = 'Y';";
        public const String COMPUTER_SELECT_BYDEPT = @"
            SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, e.create_date exam_date, c.assign, c.is_control, c.is_admin, 
	            c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date 
            FROM (SELECT * FROM computer WHERE dept_id = @dept_id) c LEFT OUTER JOIN (
	            SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date 
                from exam_request_pc p, (
		            SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid
	            ) x WHERE x.pcid = p.pcid AND x.max_date = p.create_date
            ) e ON c.id = e.pcid 
            WHERE c.sam_install_yn = 'Y';";
        
        /// <summary>
        /// Inserts a full computer row with a caller-supplied id. dept_id, dept_name and
        /// sam_install_yn are not in the column list, so they take the table defaults.
        /// </summary>
        public const String COMPUTER_ADD = "INSERT INTO computer (id, pid, name, origin_name, status, ip, exam_status, exam_date, assign, is_control, is_admin, cpu, memory, os, graphic, c_version, s_version, mac, create_date, modify_date, use_usb_access) VALUES (@id, @pid, @name, @origin_name, @status, @ip, @exam_status, @exam_date, @assign, @is_control, @is_admin, @cpu, @memory, @os, @graphic, @c_version, @s_version, @mac, @create_date, @modify_date, @use_usb_access)";
        /// <summary>
        /// Overwrites the descriptive columns by id but leaves c_version, s_version, the dept
        /// fields and create_date alone; those have their own statements such as
        /// COMPUTER_UPDATE_CVERSION and COMPUTER_UPDATE_DEPTINFO.
        /// </summary>
        public const String COMPUTER_UPDATE = "UPDATE computer SET pid=@pid, name=@name, origin_name=@origin_name, status=@status, ip=@ip, exam_status=@exam_status, exam_date=@exam_date, assign=@assign, is_control=@is_control, is_admin=@is_admin, cpu=@cpu, memory=@memory, os=@os, graphic=@graphic, mac=@mac, modify_date=@modify_date, use_usb_access=@use_usb_access WHERE id = @id";
        /// <summary>
        /// Removes the computer row only; hardware, pcsoftware and other rows keyed by pcid are not
        /// touched by this statement.
        /// </summary>
        public const String COMPUTER_DELETE = "DELETE FROM computer WHERE id=@id";

        /// <summary>
        /// An aggregate without GROUP BY always yields exactly one row, so an unknown id gives
        /// count 0 with a NULL id rather than an empty result.
        /// </summary>
        public const String COMPUTER_EXIST = "SELECT COUNT(*) as count, id FROM computer WHERE id=@id";

        /// <summary>
        /// Counts registered but not installed computers (sam_install_yn 'N') with the given name.
        /// A nonzero count means COMPUTER_PCNAME_EXIST_UPDATE has a row to claim.
        /// </summary>
        public const String COMPUTER_PCNAME_EXIST = "SELECT COUNT(id) as count FROM computer WHERE name = @name AND sam_install_yn = 'N';";
        public const String COMPUTER_PCNAME_EXIST_UPDATE = @"
            UPDATE computer 
            SET id = @id,
                pid = @pid, 
                origin_name = @origin_name, 
                status = @status, 
                ip = @ip, 
                exam_status = @exam_status, 
                exam_date = @exam_date, 
                assign = @assign, 
                is_control = @is_control, 
                is_admin = @is_admin, 
                cpu = @cpu, 
                memory = @memory, 
                os = @os, 
                graphic = @graphic, 
                c_version = @c_version,
                s_version = @s_version,
                mac = @mac,  
                modify_date = @modify_date, 
                use_usb_access = @use_usb_access, 
                sam_install_yn = 'Y', 
                pc_off_reason = NULL 
            WHERE name = @name AND sam_install_yn = 'N';";

        /// <summary>
        /// Returns the distinct, sorted names of computers that have at least one software_install
        /// row of type 'R'; the inner join leaves out computers with none.
        /// </summary>
        public const String COMPUTER_SELECT_DISTINCT_REQUESTTYPE = "select distinct c.name name from computer c, software_install i where c.id = i.pcid AND i.type = 'R' ORDER BY c.name";
        /// <summary>
        /// The LEFT JOIN keeps installed PCs without a matching department, returning NULL dept_id
        /// and dept_name for them; rows are sorted by computer id.
        /// </summary>
        public const String COMPUTER_SELECT_DEPT = @"
            SELECT c.id id, c.name name, c.ip ip, d.id dept_id, d.name dept_name 
            FROM computer c LEFT JOIN department d 
            ON c.dept_id = d.id 
            WHERE c.sam_install_yn = 'Y' 
            ORDER BY c.id;";

        /// <summary>
        /// Uses an inner join, so unlike COMPUTER_SELECT_DEPT it returns nothing for PCs whose
        /// dept_id matches no department row.
        /// </summary>
        public const String COMPUTER_SELECT_DEPT_BYDEPT = @"
            SELECT c.id id, c.name name, c.ip ip, d.id dept_id, d.name dept_name 
            FROM computer c, department d 
            WHERE c.sam_install_yn = 'Y' AND c.dept_id = d.id AND c.dept_id=@dept_id 
            ORDER BY c.id;";
        /// <summary>
        /// Stores both dept_id and a copy of the department name on the computer, so a later change
        /// to the department name is not seen here until this runs again.
        /// </summary>
        public const String COMPUTER_UPDATE_DEPTINFO = "UPDATE computer SET dept_id=@dept_id, dept_name=@dept_name WHERE id=@id";
        /// <summary>
        /// Detaches every computer of one department in one statement by writing dept_id 0 and an
        /// empty dept_name.
        /// </summary>
        public const String COMPUTER_UPDATE_CLEAR_DEPTINFO_ALL = "UPDATE computer SET dept_id=0, dept_name='' WHERE dept_id=@dept_id";
        /// <summary>
        /// Same reset as COMPUTER_UPDATE_CLEAR_DEPTINFO_ALL, but for a single computer id.
        /// </summary>
        public const String COMPUTER_UPDATE_CLEAR_DEPTINFO = "UPDATE computer SET dept_id=0, dept_name='' WHERE id=@id";

        public const String COMPUTER_SELECT_BYSOFTWARE_ASSIGNTYPE = "SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.type= 'A' AND i.status = 'A' AND i.swid=@swid";
        public const String COMPUTER_SELECT_BYSOFTWARE_ASSIGNSTATUS = "SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.status = 'A' AND i.swid=@swid";
        public const String COMPUTER_SELECT_BYSOFTWARE_BYDEPT_ASSIGNTYPE = "SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.type= 'A' AND i.status = 'A' AND i.swid=@swid AND c.dept_id=@dept_id";
        /// <summary>
        /// Same as COMPUTER_SELECT_BYSOFTWARE_ASSIGNSTATUS, limited to one department.
        /// </summary>
        public const String COMPUTER_SELECT_BYSOFTWARE_BYDEPT_ASSIGNSTATUS = "SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.status = 'A' AND i.swid=@swid AND c.dept_id=@dept_id";

        /// <summary>
        /// Has no software filter: every installed computer with id, name, ip and the dept fields
        /// stored on the computer row.
        /// </summary>
        public const String COMPUTER_SELECT_ASSIGNTYPE = "SELECT c.id id, c.name name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name FROM computer c WHERE c.sam_install_yn = 'Y';";
        /// <summary>
        /// Same list as COMPUTER_SELECT_ASSIGNTYPE, narrowed to one stored dept_id.
        /// </summary>
        public const String COMPUTER_SELECT_BYDEPT_ASSIGNTYPE = "SELECT c.id id, c.name name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name FROM computer c WHERE c.sam_install_yn = 'Y' AND c.dept_id=@dept_id";
        public const String COMPUTER_UPDATE_CVERSION = "UPDATE computer SET c_version=@c_version WHERE id=@id";
        public const String COMPUTER_UPDATE_SVERSION = "UPDATE computer SET s_version=@s_version WHERE id=@id";
        /// <summary>
        /// Sets only exam_status and exam_date; COMPUTER_UPDATE_STATUS_MODIFYDATE is the variant
        /// that also stamps modify_date.
        /// </summary>
        public const String COMPUTER_UPDATE_STATUS = "UPDATE computer SET exam_status=@exam_status, exam_date=@exam_date WHERE id=@id";
        public const String COMPUTER_UPDATE_STATUS_MODIFYDATE = "UPDATE computer SET exam_status=@exam_status, exam_date=@exam_date, modify_date=@modify_date WHERE id=@id";
        public const String COMPUTER_UPDATE_NAME = "UPDATE computer SET name=@name WHERE id=@id";
        public const String COMPUTER_UPDATE_CLIENT_STATUS = "UPDATE computer SET status=@status WHERE id=@id";
        public const String COMPUTER_UPDATE_USEUSBACCESS = "UPDATE computer SET use_usb_access=@use_usb_access WHERE id=@id";
        public const String COMPUTER_FINDIPLIST = "select c.id, c.ip from computer c, pc_for_message p WHERE c.id = p.pcid and p.message_id = @message_id";
        /// <summary>
        /// Single-column read; an empty result means the id is absent.
        /// </summary>
        public const String COMPUTER_GET_USEUSBACCESS = "SELECT use_usb_access FROM computer WHERE id=@id";
        /// <summary>
        /// Returns installed computers with the given use_usb_access value. The department name is
        /// read through a LEFT JOIN on department, so it is NULL when none matches; rows are sorted
        /// by id.
        /// </summary>
        public const String COMPUTER_SELECT_BYUSEUSBACCESS = "SELECT c.id id, c.name name, c.ip ip, c.dept_id dept_id, d.name dept_name FROM computer c LEFT JOIN department d ON c.dept_id = d.id WHERE c.sam_install_yn = 'Y' AND c.use_usb_access = @use_usb_access ORDER BY c.id";
        #endregion

        #region Hardware SQL
        /// <summary>
        /// Unfiltered list of every hardware row of every PC.
        /// </summary>
        public const String HARDWARE_SELECTALL = "SELECT id, pcid, type, name, manufacturer, speed, capacity, sn, create_date, modify_date FROM hardware";
        /// <summary>
        /// Returns one PC's hardware sorted by type, then by name.
        /// </summary>
        public const String HARDWARE_SELECTBYPCID = "SELECT id, pcid, type, name, manufacturer, speed, capacity, sn, create_date, modify_date from hardware WHERE pcid=@pcid ORDER BY type ASC, NAME ASC";
        /// <summary>
        /// The caller supplies the row id, as with computer and software inserts.
        /// </summary>
        public const String HARDWARE_ADD = "INSERT INTO hardware (id, pcid, type, name, manufacturer, speed, capacity, sn, create_date, modify_date) VALUES (@id, @pcid, @type, @name, @manufacturer, @speed, @capacity, @sn, @create_date, @modify_date)";
        /// <summary>
        /// pcid is in the SET list, so this can move a hardware row to another PC; create_date
        /// keeps its inserted value.
        /// </summary>
        public const String HARDWARE_UPDATE = "UPDATE hardware SET pcid=@pcid, type=@type, name=@name, manufacturer=@manufacturer, speed=@speed, capacity=@capacity, sn=@sn, modify_date=@modify_date WHERE id = @id";
        public const String HARDWARE_DELETE = "DELETE FROM hardware WHERE id=@id";
        /// <summary>
        /// Removes every hardware row of one PC in a single statement.
        /// </summary>
        public const String HARDWARE_DELETEBYPCID = "DELETE FROM hardware WHERE pcid=@pcid";
        #endregion

        #region Software SQL
        /// <summary>
        /// Lists all software ordered by id. SOFTWARE_SELECT_BYMANUFACTURER, SOFTWARE_SELECT_BYID
        /// and SOFTWARE_SELECT_RENEWDATE_SEARCH return the same columns in the same order, so one
        /// row reader fits all four.
        /// </summary>
        public const String SOFTWARE_SELECTALL = "SELECT s.id, s.type, s.manufacturer, s.name, s.version, s.unit, s.purchase_num, s.period, s.sn, s.purchase_date, s.price, s.renew_date, s.install_num, s.exceed_num, s.lost_num, s.install_file, s.note, s.create_date, s.modify_date, s.unit2, s.url, s.url_id, s.url_pw FROM software s ORDER by id";
        public const String SOFTWARE_SELECT_BYMANUFACTURER = "SELECT s.id, s.type, s.manufacturer, s.name, s.version, s.unit, s.purchase_num, s.period, s.sn, s.purchase_date, s.price, s.renew_date, s.install_num, s.exceed_num, s.lost_num, s.install_file, s.note, s.create_date, s.modify_date, s.unit2, s.url, s.url_id, s.url_pw FROM software s WHERE s.MANUFACTURER=@manufacturer ORDER by id";
        public const String SOFTWARE_SELECT_BYPCID = "SELECT s.id, s.type, s.manufacturer, s.name, s.version, s.unit, i.status, s.purchase_num, s.period, s.sn, s.purchase_date, s.price, s.renew_date, s.install_num, s.exceed_num, s.lost_num, s.install_file, s.note, s.create_date, s.modify_date, s.unit2, s.url, s.url_id, s.url_pw FROM software s LEFT JOIN (SELECT a.id, a.pcid, a.swid, a.request, a.response, a.status, a.request_date, a.response_date FROM software_install a, (SELECT pcid, swid, MAX(request_date) rdate FROM software_install GROUP BY pcid, swid) b WHERE a.pcid = b.pcid AND a.swid = b.swid AND a.request_date = b.rdate AND a.pcid=@pcid) i ON s.id = i.swid ORDER BY s.id";
        /// <summary>
        /// Returns one row, or none for an unknown id.
        /// </summary>
        public const String SOFTWARE_SELECT_BYID = "SELECT s.id, s.type, s.manufacturer, s.name, s.version, s.unit, s.purchase_num, s.period, s.sn, s.purchase_date, s.price, s.renew_date, s.install_num, s.exceed_num, s.lost_num, s.install_file, s.note, s.create_date, s.modify_date, s.unit2, s.url, s.url_id, s.url_pw FROM software s WHERE id = @id";
        /// <summary>
        /// Writes a status column, as SOFTWARE_UPDATE does, although none of the software SELECTs
        /// here read s.status.
        /// </summary>
        public const String SOFTWARE_ADD = "INSERT INTO software (id, type, manufacturer, name, version, unit, status, purchase_num, period, sn, purchase_date, price, renew_date, install_num, exceed_num, lost_num, install_file, note, create_date, modify_date, unit2, url, url_id, url_pw) VALUES (@id, @type, @manufacturer, @name, @version, @unit, @status, @purchase_num, @period, @sn, @purchase_date, @price, @renew_date, @install_num, @exceed_num, @lost_num, @install_file, @note, @create_date, @modify_date, @unit2, @url, @url_id, @url_pw);";
        /// <summary>
        /// Rewrites every column except id and create_date.
        /// </summary>
        public const String SOFTWARE_UPDATE = "UPDATE software SET type=@type, manufacturer=@manufacturer, name=@name, version=@version, unit=@unit, status=@status, purchase_num=@purchase_num, period=@period, sn=@sn, purchase_date=@purchase_date, price=@price, renew_date=@renew_date, install_num=@install_num, exceed_num=@exceed_num, lost_num=@lost_num, install_file=@install_file, note=@note, modify_date=@modify_date, unit2=@unit2, url=@url, url_id=@url_id, url_pw=@url_pw WHERE id = @id";
        /// <summary>
        /// Touches only the three counter columns of one software row.
        /// </summary>
        public const String SOFTWARE_UPDATE_NUM = "UPDATE software SET install_num=@install_num, exceed_num=@exceed_num, lost_num=@lost_num WHERE id = @id";
        /// <summary>
        /// License and install rows that point at the id remain; LICENSE_DELETEBYSWID is the
        /// statement that removes that software's license rows.
        /// </summary>
        public const String SOFTWARE_DELETE = "DELETE FROM software WHERE id=@id";
        /// <summary>
        /// Returns the distinct, sorted names of software with at least one install row of type
        /// 'R'.
        /// </summary>
        public const String SOFTWARE_SELECT_DISTINCT_REQUESTTYPE = "select distinct s.name name from software s, software_install i where s.id = i.swid AND i.type = 'R' ORDER BY s.name";
        /// <summary>
        /// manufacturer&lt;&gt;'' drops empty strings and, because a comparison with NULL is not
        /// true, NULL manufacturers as well.
        /// </summary>
        public const String SOFTWARE_DISTINCTMANUFACTURER = "SELECT DISTINCT manufacturer FROM software WHERE manufacturer<>'' ORDER BY manufacturer";
        /// <summary>
        /// Returns the software held by one PC through install rows with type and status both 'A';
        /// i_id is the install row id.
        /// </summary>
        public const String SOFTWARE_SELECT_BYCOMPUTER_ASSIGNTYPE = "SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version version, s.purchase_num purchase_num, s.install_num install_num, s.exceed_num exceed_num, s.lost_num lost_num, i.id i_id, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.type= 'A' AND i.status = 'A' AND i.pcid=@pcid";
        /// <summary>
        /// Same as SOFTWARE_SELECT_BYCOMPUTER_ASSIGNTYPE, but with no type condition.
        /// </summary>
        public const String SOFTWARE_SELECT_BYCOMPUTER_ASSIGNSTATUS = "SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version version, s.purchase_num purchase_num, s.install_num install_num, s.exceed_num exceed_num, s.lost_num lost_num, i.id i_id, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.status = 'A' AND i.pcid=@pcid";
        /// <summary>
        /// Narrows to one manufacturer and leaves out the purchase and count columns, so its column
        /// positions do not line up with SOFTWARE_SELECT_BYCOMPUTER_ASSIGNTYPE.
        /// </summary>
        public const String SOFTWARE_SELECT_BYCOMPUTER_BYMENUFACTURER_ASSIGNTYPE = "SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version, i.id i_id, version, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.type= 'A' AND i.status = 'A' AND i.pcid=@pcid AND s.manufacturer=@manufacturer";
        /// <summary>
        /// Same as the previous query, with no type condition.
        /// </summary>
        public const String SOFTWARE_SELECT_BYCOMPUTER_BYMENUFACTURER_ASSIGNSTATUS = "SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version, i.id i_id, version, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.status = 'A' AND i.pcid=@pcid AND s.manufacturer=@manufacturer";
        #endregion

        public const String SOFTWARE_SELECT_RENEWDATE_SEARCH = "SELECT id, type, manufacturer, name, version, unit, purchase_num, period, sn, purchase_date, price, renew_date, install_num, exceed_num, lost_num, install_file, note, create_date, modify_date, unit2, url, url_id, url_pw FROM software WHERE renew_date BETWEEN @from_date AND @to_date ORDER by id ASC";

        #region Pc SoftwareSQL
        /// <summary>
        /// Stores one software entry found on a PC, tied to the exam request whose scan produced
        /// it.
        /// </summary>
        public const String PCSOFTWARE_ADD = "INSERT INTO pcsoftware (id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber) VALUES (@id, @exam_request_id, @pcid, @type, @commercial, @manufacturer, @name, @exe, @version, @install_date, @install_path, @uninstall_string, @create_date, @modify_date, @system_component, @sam_explain, @serialnumber)";
        /// <summary>
        /// Returns every type 'R' pcsoftware row of every PC, repeats included, ordered by id.
        /// </summary>
        public const String PCSOFTWARE_SELECT_DISCINCT_ALL = "SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber FROM pcsoftware WHERE type= 'R' ORDER BY id";
        /// <summary>
        /// Same as PCSOFTWARE_SELECT_DISCINCT_ALL, restricted to one manufacturer.
        /// </summary>
        public const String PCSOFTWARE_SELECT_DISCINCT_BYMANUFACTURER = "SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber FROM pcsoftware WHERE manufacturer=@manufacturer AND type = 'R' ORDER BY id";

        public const String PCSOFTWARE_SELECT_BYTYPE_BYPCID = "SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber FROM pcsoftware WHERE pcid=@pcid AND exam_request_id = (SELECT IFNULL(MAX(exam_request_id), 0) FROM pcsoftware WHERE pcid=@pcid)";
        /// <summary>
        /// Returns all of a PC's entries across every scan, ordered by id.
        /// </summary>
        public const String PCSOFTWARE_SELECTBYPCID = "SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber FROM pcsoftware WHERE pcid=@pcid ORDER BY id";
        /// <summary>
        /// Puts exam_request_id before id, swapping the first two columns compared with
        /// PCSOFTWARE_SELECTBYPCID, and keeps only type 'R' entries.
        /// </summary>
        public const String PCSOFTWARE_SELECTBYPCID_REGONLY = "SELECT exam_request_id, id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber FROM pcsoftware WHERE pcid=@pcid AND type = 'R' ORDER BY id";
        /// <summary>
        /// Returns the pcsoftware entries mapped to one software catalogue id through
        /// mysoftware_mapping; the join to software also requires that catalogue row to exist.
        /// </summary>
        public const String PCSOFTWARE_SELECTBYMYSWID = "SELECT p.id, p.exam_request_id, p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.exe, p.version, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.modify_date, p.system_component, p.sam_explain, serialnumber FROM pcsoftware p, mysoftware_mapping m, software s WHERE s.id = m.myswid AND p.id = m.pcswid AND m.myswid=@myswid ORDER BY p.id";

        /// <summary>
        /// Returns a PC's software entries that have deletion requests with is_delete still 'N',
        /// one row per request row.
        /// </summary>
        public const String PCSOFTWARE_DELETE_SELECT_REQUEST = "SELECT p.id, p.exam_request_id, p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.exe, p.version, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.modify_date, p.system_component, p.sam_explain, p.serialnumber FROM pcsoftware p, pcsoftware_delete d WHERE d.pcid=@pcid AND d.is_delete='N' AND d.pcswid=p.id";
        /// <summary>
        /// Same join as PCSOFTWARE_DELETE_SELECT_REQUEST, keyed on is_read 'N' instead of
        /// is_delete.
        /// </summary>
        public const String PCSOFTWARE_DELETE_SELECT_NOTREAD = "SELECT p.id, p.exam_request_id, p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.exe, p.version, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.modify_date, p.system_component, p.sam_explain, p.serialnumber FROM pcsoftware p, pcsoftware_delete d WHERE d.pcid=@pcid AND d.is_read='N' AND d.pcswid=p.id";

        /// <summary>
        /// Removes one PC's entries of a single type, leaving its other types in place.
        /// </summary>
        public const String PCSOFTWARE_DELETEBYPCID_BYTYPE = "DELETE FROM pcsoftware WHERE pcid=@pcid AND type=@type";
        /// <summary>
        /// Returns the distinct manufacturers on one PC; empty and NULL manufacturer values are
        /// left out by the &lt;&gt; comparison.
        /// </summary>
        public const String PCSOFTWARE_DISTINCTMANUFACTURER = "SELECT DISTINCT manufacturer FROM pcsoftware WHERE manufacturer<>'' AND pcid=@pcid ORDER BY manufacturer";
        public const String PCSOFTWARE_DISTINCTMANUFACTURER_ALLPC = "SELECT DISTINCT manufacturer FROM pcsoftware WHERE manufacturer<>'' ORDER BY manufacturer";
        public const String PCSOFTWARE_DISTINCT_SOFTWARE_BYPCID = @"SELECT p.type, p.commercial, p.manufacturer, p.name, p.version, p.exe, p.install_date, p.install_path, p.uninstall_string, e.create_date, p.exam_request_id, p.system_component, p.sam_explain, p.serialnumber FROM (SELECT p.* FROM pcsoftware p, (SELECT pcid, MAX(exam_request_id) erid FROM pcsoftware GROUP BY pcid) pg WHERE p.pcid = pg.pcid AND p.exam_request_id = pg.erid) p, exam_request e WHERE p.pcid = @pcid AND e.id = p.exam_request_id GROUP BY p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.version, p.exe, p.install_date, p.install_path, p.uninstall_string, p.serialnumber, e.create_date";
        /// <summary>
        /// Applies the same newest-scan rule and adds the computer name as pc_name. It has no GROUP
        /// BY, so identical entries are not collapsed.
        /// </summary>
        public const String PCSOFTWARE_DISTINCT_SOFTWARE_BYPCIDS = @"SELECT p.id, p.pcid, c.name pc_name, p.type, p.commercial, p.manufacturer, p.name, p.version, p.exe, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.exam_request_id, p.system_component, p.sam_explain, p.serialnumber FROM pcsoftware p, computer c, (SELECT pcid, MAX(exam_request_id) erid FROM pcsoftware GROUP BY pcid) pg WHERE p.pcid = pg.pcid AND p.exam_request_id = pg.erid AND p.pcid in (@pcid) AND c.id = p.pcid";

        /// <summary>
        /// Returns every entry recorded under one exam request, across all types.
        /// </summary>
        public const String PCSOFTWARE_SELECT_BYPEXAMREQUESTID = "select id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber from pcsoftware where exam_request_id = @request_id";
        #endregion

        #region SoftwareLicenseSQL
        /// <summary>
        /// Returns one software's license files ordered by id.
        /// </summary>
        public const String LICENSE_SELECTBYSWID = "SELECT id, swid, file, description FROM license WHERE swid=@swid ORDER BY id";
        /// <summary>
        /// Has no id in the column list, so the database assigns it.
        /// </summary>
        public const String LICENSE_ADD = "INSERT INTO license (swid, file, description) VALUES (@swid, @file, @description)";
        public const String LICENSE_UPDATE = "UPDATE license SET swid=@swid, file=@file, description=@description WHERE id = @id";
        public const String LICENSE_DELETE = "DELETE FROM license WHERE id=@id";
        /// <summary>
        /// Removes every license row of one software.
        /// </summary>
        public const String LICENSE_DELETEBYSWID = "DELETE FROM license WHERE swid=@swid";
        #endregion

        #region Software InstallSQL
        /// <summary>
        /// Returns a PC's type 'R' install history with software manufacturer, name and version,
        /// oldest request first.
        /// </summary>
        public const String SOFTWARE_INSTALL_SELECTALL_BYPCID_REQUESTTYPE = "SELECT s.manufacturer manufacturer, s.name name, s.version version, i.id, i.pcid, i.swid, i.type, i.request, i.response, i.status, i.request_date, i.response_date FROM software_install i, software s WHERE s.id = i.swid and i.pcid=@pcid AND i.type = 'R' ORDER BY i.request_date";
        /// <summary>
        /// A cnt above 0 means the PC already has an install row of type 'A' and status 'A' for
        /// that software; SOFTWARE_INSTALL_ADD itself does no such check.
        /// </summary>
        public const String SOFTWARE_INSTALL_CHECK_EXIST = "SELECT COUNT(*) cnt FROM software_install WHERE pcid=@pcid AND swid=@swid AND type = 'A' AND status = 'A'";
        /// <summary>
        /// Has no id in the column list, so the database assigns it; SOFTWARE_INSTALL_GETMAXID
        /// reads the largest id afterwards.
        /// </summary>
        public const String SOFTWARE_INSTALL_ADD = "INSERT INTO software_install (pcid, swid, type, request, response, status, request_date, response_date) VALUES (@pcid, @swid, @type, @request, @response, @status, @request_date, @response_date)";
        public const String SOFTWARE_INSTALL_UPDATE = "UPDATE software_install SET pcid=@pcid, swid=@swid, type=@type, request=@request, response=@response, status=@status, request_date=@request_date, response_date=@response_date WHERE id = @id";
        /// <summary>
        /// Matches on pcid, swid and type together, so every row with that triple is rewritten,
        /// including request and response dates. The three key columns are set to the values they
        /// were matched on.
        /// </summary>
        public const String SOFTWARE_INSTALL_UPDATE_BYPCIDSWIDTYPE = "UPDATE software_install SET pcid=@pcid, swid=@swid, type=@type, request=@request, response=@response, status=@status, request_date=@request_date, response_date=@response_date WHERE pcid = @pcid AND swid=@swid AND type=@type";
        /// <summary>
        /// Changes only status and response_date of one row.
        /// </summary>
        public const String SOFTWARE_INSTALL_UPDATE_STATUS = "UPDATE software_install SET status=@status, response_date=@response_date WHERE id=@id";
        public const String SOFTWARE_INSTALL_DELETE = "DELETE FROM software_install WHERE id=@id";
        /// <summary>
        /// MAX over an empty table still yields one row, with a NULL id.
        /// </summary>
        public const String SOFTWARE_INSTALL_GETMAXID = "SELECT max(id) id FROM software_install";
        /// <summary>
        /// Removes every install row for the pcid, swid and type triple.
        /// </summary>
        public const String SOFTWARE_INSTALL_DELETE_BYPCIDSWID_REQUESTTYPE = "DELETE FROM software_install WHERE pcid=@pcid AND swid=@swid AND type=@type";

        public const String INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE = "SELECT c.name c_name, c.ip c_ip, s.manufacturer s_manufacture, s.name s_name, s.version s_version, s.purchase_date s_purchase_date, i.id id, i.pcid pcid, i.swid swid, i.type type, i.request request, i.response response, i.status status, i.request_date request_date, i.response_date response_date FROM computer c, software s, software_install i WHERE c.id = i.pcid AND s.id = i.swid AND request_date >= @from_date AND request_date < @to_date AND i.type = 'R'";
        /// <summary>
        /// Same as INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE, keeping only rows with status 'R'.
        /// </summary>
        public const String INSTALL_SELECTBYPERIOD_R_REQUESTTYPE = "SELECT c.name c_name, c.ip c_ip, s.manufacturer s_manufacture, s.name s_name, s.version s_version, s.purchase_date s_purchase_date, i.id id, i.pcid pcid, i.swid swid, i.type type, i.request request, i.response response, i.status status, i.request_date request_date, i.response_date response_date FROM computer c, software s, software_install i WHERE i.status = 'R' AND c.id = i.pcid AND s.id = i.swid AND request_date >= @from_date AND request_date < @to_date AND i.type = 'R'";
        /// <summary>
        /// Same range query, keeping only rows with status 'A'.
        /// </summary>
        public const String INSTALL_SELECTBYPERIOD_A_REQUESTTYPE = "SELECT c.name c_name, c.ip c_ip, s.manufacturer s_manufacture, s.name s_name, s.version s_version, s.purchase_date s_purchase_date, i.id id, i.pcid pcid, i.swid swid, i.type type, i.request request, i.response response, i.status status, i.request_date request_date, i.response_date response_date FROM computer c, software s, software_install i WHERE i.status = 'A' AND c.id = i.pcid AND s.id = i.swid AND request_date >= @from_date AND request_date < @to_date AND i.type = 'R'";
        /// <summary>
        /// Same range query, keeping only rows with status 'J'.
        /// </summary>
        public const String INSTALL_SELECTBYPERIOD_J_REQUESTTYPE = "SELECT c.name c_name, c.ip c_ip, s.manufacturer s_manufacture, s.name s_name, s.version s_version, s.purchase_date s_purchase_date, i.id id, i.pcid pcid, i.swid swid, i.type type, i.request request, i.response response, i.status status, i.request_date request_date, i.response_date response_date FROM computer c, software s, software_install i WHERE i.status = 'J' AND c.id = i.pcid AND s.id = i.swid AND request_date >= @from_date AND request_date < @to_date AND i.type = 'R'";
        public const String INSTALL_SELECTBYPERIOD_REQUESTTYPE2 = "SELECT c.name c_name, c.ip c_ip, s.manufacturer s_manufacture, s.name s_name, s.version s_version, s.purchase_date s_purchase_date, i.id id, i.pcid pcid, i.swid swid, i.type type, i.request request, i.response response, i.status status, i.request_date request_date, i.response_date response_date FROM (SELECT * FROM software_install WHERE id > @start LIMIT @limit) i, computer c, software s WHERE c.id = i.pcid AND s.id = i.swid AND request_date >= @from_date AND request_date < @to_date AND i.type = 'R' ORDER BY i.id DESC";
        #endregion

        #region SoftwareMapping SQL
        /// <summary>
        /// id is the software id and can repeat, so one software keeps several mapping names, one
        /// row each.
        /// </summary>
        public const String SOFTWAREMAPPING_ADD = "INSERT INTO software_mapping (id, mappingname) VALUES (@id, @mappingname);";
        /// <summary>
        /// Returns every mapping name stored for the id, in ascending idx order.
        /// </summary>
        public const String SOFTWAREMAPPING_SELECTBYSWID = "SELECT mappingname FROM software_mapping WHERE id = @id ORDER BY idx ASC";
        /// <summary>
        /// Removes all mapping names of one id in a single statement.
        /// </summary>
        public const String SOFTWAREMAPPING_DELETE = "DELETE FROM software_mapping WHERE id = @id;";
        #endregion

        #region MySoftwareMapping SQL
        /// <summary>
        /// Returns the mappings of one catalogue software id, ordered by id.
        /// </summary>
        public const String MYSOFTWAREMAPPING_SELECT_BYMYSWID = "SELECT id, myswid, pcswid, valid, create_date, modify_date FROM mysoftware_mapping WHERE myswid=@myswid ORDER BY id";
        /// <summary>
        /// Returns the mappings of one pcsoftware id, ordered by id.
        /// </summary>
        public const String MYSOFTWAREMAPPING_SELECT_BYPCSWID = "SELECT id, myswid, pcswid, valid, create_date, modify_date FROM mysoftware_mapping WHERE pcswid=@pcswid ORDER BY id";
        public const String MYSOFTWAREMAPPING_ADD = "INSERT INTO mysoftware_mapping (myswid, pcswid, valid, create_date, modify_date) VALUES (@myswid, @pcswid, @valid, @create_date, @modify_date)";
        /// <summary>
        /// Rewrites every column by id, create_date included.
        /// </summary>
        public const String MYSOFTWAREMAPPING_UPDATE = "UPDATE mysoftware_mapping SET myswid=@myswid, pcswid=@pcswid, valid=@valid, create_date=@create_date, modify_date=@modify_date WHERE id = @id";
        public const String MYSOFTWAREMAPPING_DELETE = "DELETE FROM mysoftware_mapping WHERE id=@id";
        /// <summary>
        /// Removes every mapping of one catalogue id.
        /// </summary>
        public const String MYSOFTWAREMAPPING_DELETE_BYMYSWID = "DELETE FROM mysoftware_mapping WHERE myswid=@myswid";
        /// <summary>
        /// Removes every mapping of one pcsoftware id.
        /// </summary>
        public const String MYSOFTWAREMAPPING_DELETE_BYPCSWID = "DELETE FROM mysoftware_mapping WHERE pcswid=@pcswid";
        /// <summary>
        /// Removes only the mappings of that exact catalogue and pcsoftware pair.
        /// </summary>
        public const String MYSOFTWAREMAPPING_DELETE_BYMYSWIDPCSWID = "DELETE FROM mysoftware_mapping WHERE myswid=@myswid AND pcswid=@pcswid";
        #endregion

        #region Department SQL
        /// <summary>
        /// Stores a name and a parent value; the id is assigned by the database.
        /// </summary>
        public const String DEPARTMENT_ADD = "INSERT INTO department (name, parent) VALUES (@name, @parent)";
        public const String DEPARTMENT_UPDATE = "UPDATE department SET name=@name, parent=@parent WHERE id = @id";
        public const String DEPARTMENT_DELETE = "DELETE FROM department WHERE id=@id";

        /// <summary>
        /// Returns every department ordered by id, parent column included.
        /// </summary>
        public const String DEPARTMENT_SELECT_ALL = "SELECT id, name, parent FROM department ORDER BY id";

        #endregion

        #region AccessBlock SQL
        /// <summary>
        /// Unions global rules (pcid 'All', with blank PC and department fields) with per-PC rules
        /// joined to computer, keeping only valid 'Y' rules whose exe appears in process. UNION
        /// drops exact duplicate rows, and GROUP BY pc_name, exe leaves one row per PC name and
        /// exe, so global rules, which all share pc_name '', collapse to one row per exe.
        /// </summary>
        public const String PROCESSBLOCK_SELECT_ALL = "SELECT bp.* FROM ((SELECT b.id id, b.pcid pcid, '' pc_name, '' ip, '' dept_id, '' dept_name, b.pcswid pcswid, p.manufacturer manufacturer, p.name process_name, p.exe exe, p.path path, b.valid valid, b.create_date create_date, b.modify_date modify_date FROM process_block b, process p WHERE b.pcid = 'All' AND b.exe = p.exe AND b.valid = 'Y') UNION (SELECT b.id id, b.pcid pcid, c.name pc_name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name, b.pcswid pcswid, p.manufacturer manufacturer, p.name process_name, p.exe exe, p.path path, b.valid valid, b.create_date create_date, b.modify_date modify_date FROM process_block b, computer c, process p WHERE b.pcid = c.id  AND b.exe = p.exe AND b.valid = 'Y')) bp GROUP by pc_name, exe";
        public const String PROCESSBLOCK_SELECT_BYDEPT = "SELECT bp.* FROM ((SELECT b.id id, b.pcid pcid, '' pc_name, '' ip, '' dept_id, '' dept_name, b.pcswid pcswid, p.manufacturer manufacturer, p.name process_name, p.exe exe, p.path path, b.valid valid, b.create_date create_date, b.modify_date modify_date FROM process_block b, process p WHERE b.pcid = 'All' AND b.exe = p.exe AND b.valid = 'Y') UNION (SELECT b.id id, b.pcid pcid, c.name pc_name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name, b.pcswid pcswid, p.manufacturer manufacturer, p.name process_name, p.exe exe, p.path path, b.valid valid, b.create_date create_date, b.modify_date modify_date FROM process_block b, computer c, process p WHERE b.pcid = c.id AND b.exe = p.exe AND c.dept_id=@dept_id AND b.valid = 'Y')) bp GROUP by pc_name, exe";
        public const String PROCESSBLOCK_SELECT_BYPCIDPCSWID = "SELECT count(*) cnt FROM process_block WHERE pcid=@pcid AND pcswid=@pcswid AND valid = 'Y'";
        /// <summary>
        /// Same count as PROCESSBLOCK_SELECT_BYPCIDPCSWID, keyed on exe instead of pcswid.
        /// </summary>
        public const String PROCESSBLOCK_SELECT_BYPCIDEXE = "SELECT count(*) cnt FROM process_block WHERE pcid=@pcid AND exe=@exe AND valid = 'Y'";
        public const String PROCESSBLOCK_ADD = "INSERT INTO process_block (pcid, pcswid, exe, valid, create_date, modify_date) VALUES (@pcid, @pcswid, @exe, @valid, @create_date, @modify_date)";
        /// <summary>
        /// Rewrites every column by id, create_date included.
        /// </summary>
        public const String PROCESSBLOCK_UPDATE = "UPDATE process_block SET pcid=@pcid, pcswid=@pcswid, exe=@exe, valid=@valid, create_date=@create_date, modify_date=@modify_date WHERE id = @id";
        public const String PROCESSBLOCK_DELETE = "DELETE FROM process_block WHERE id=@id";
        public const String PROCESSBLOCK_DELETE_BYMYSWID = "DELETE FROM process_block WHERE pcid=@pcid";
        /// <summary>
        /// Removes every rule for one pcswid across all PCs.
        /// </summary>
        public const String PROCESSBLOCK_DELETE_BYPCSWID = "DELETE FROM process_block WHERE pcswid=@pcswid";
        /// <summary>
        /// Removes only the rules matching both pcid and pcswid.
        /// </summary>
        public const String PROCESSBLOCK_DELETE_BYMYSWIDPCSWID = "DELETE FROM process_block WHERE pcid=@pcid AND pcswid=@pcswid";
        public const String PROCESSBLOCK_SELECT_EXE_BYPCID = "select exe from process_block where (pcid = 'All' or pcid = @pcid) AND valid = 'Y'";
        #endregion

        #region SamProcess SQL
        /// <summary>
        /// Records one observed process; process_key_id ties it to a process_key row.
        /// </summary>
        public const String SAMPROCESS_ADD = "INSERT INTO process (pcid, manufacturer, name, process_id, path, exe, alive, create_date, modify_date, product_name, process_key_id) VALUES (@pcid, @manufacturer, @name, @process_id, @path, @exe, @alive, @create_date, @modify_date, @product_name, @process_key_id)";
        /// <summary>
        /// create_date and process_key_id are not in the SET list, so they keep their inserted
        /// values.
        /// </summary>
        public const String SAMPROCESS_UPDATE = "UPDATE process SET pcid=@pcid, manufacturer=@manufacturer, name=@name, process_id=@process_id, path=@path, exe=@exe, alive=@alive, modify_date=@modify_date, product_name=@product_name WHERE id = @id";

        /// <summary>
        /// Orders by create_date descending with LIMIT 1, so it returns at most the newest row for
        /// this pcid and process_id.
        /// </summary>
        public const String SAMPROCESS_SELECT_BYPCIDANDPROCESSID = "SELECT id, pcid, manufacturer, name, process_id, path, exe, alive, create_date, modify_date FROM process WHERE pcid=@pcid AND process_id=@process_id ORDER BY create_date DESC LIMIT 1";
        /// <summary>
        /// Same lookup as SAMPROCESS_SELECT_BYPCIDANDPROCESSID with the process name added to the
        /// match.
        /// </summary>
        public const String SAMPROCESS_SELECT_BYPCIDANDPROCESSIDANDNAME = "SELECT id, pcid, manufacturer, name, process_id, path, exe, alive, create_date, modify_date FROM process WHERE pcid=@pcid AND process_id=@process_id AND name =@name ORDER BY create_date DESC LIMIT 1";

        /// <summary>
        /// Groups a PC's runs by department name, PC name, process name, manufacturer and exe
        /// within inclusive create_date bounds; the inner join drops processes with no computer
        /// row.
        /// </summary>
        public const String SAMPROCESS_SELECT_DISTINCT = "SELECT c.dept_id dept_id, c.dept_name dept_name, c.id pcid, c.name pc_name, p.manufacturer, p.product_name, p.name, p.exe, p.path FROM process p, computer c WHERE p.pcid = c.id AND p.create_date >= @from_date AND p.create_date <= @to_date GROUP BY dept_name, pc_name, name, manufacturer, exe";
        public const String SAMPROCESS_SELECT_DISTINCT2 = @"
            SELECT P.manufacturer, P.product_name, P.name, P.exe, P.path, P.process_key_id, P.create_date, C.dept_id AS dept_id, C.dept_name AS dept_name, C.id AS pcid, C.name AS pc_name
            FROM process P LEFT OUTER JOIN computer C
            ON P.pcid = C.id
            WHERE P.create_date BETWEEN CONCAT(@from_date, ' 00:00:00') AND CONCAT(@to_date, ' 23:59:59') AND P.product_name LIKE @search_text
            ORDER BY P.create_date DESC LIMIT @limit offset @start;
        ";
        public const String SAMPROCESS_SELECT_DISTINCT2_BYPC = @"
            SELECT C.dept_id AS dept_id, C.dept_name AS dept_name, C.id AS pcid, C.name AS pc_name, P.manufacturer, P.product_name, P.name, P.exe, P.path, P.process_key_id, P.create_date 
            FROM computer C INNER JOIN process P 
            ON C.id = P.pcid AND C.id = @pcid 
            WHERE P.create_date BETWEEN CONCAT(@from_date, ' 00:00:00') AND CONCAT(@to_date, ' 23:59:59') AND P.product_name LIKE @search_text  
            ORDER BY P.create_date DESC LIMIT @limit offset @start;";
        public const String SAMPROCESS_SELECT_DISTINCT2_BYDEPT = @"
            SELECT C.dept_id AS dept_id, C.dept_name AS dept_name, C.id AS pcid, C.name AS pc_name, P.manufacturer, P.product_name, P.name, P.exe, P.path, P.process_key_id, P.create_date 
            FROM computer C INNER JOIN process P 
            ON C.id = P.pcid AND C.dept_id = @dept_id 
            WHERE P.create_date BETWEEN CONCAT(@from_date, ' 00:00:00') AND CONCAT(@to_date, ' 23:59:59') AND P.product_name LIKE @search_text  
            ORDER BY P.create_date DESC LIMIT @limit offset @start;";
        
        /// <summary>
        /// Returns every process record for one manufacturer, name and exe triple, with the PC name
        /// and stored department name.
        /// </summary>
        public const String SAMPROCESS_SELECT_BYMANUFACTURER_BYNAME_BYEXE = "SELECT p.id id, p.manufacturer manufacturer, p.product_name, p.name, p.exe exe, p.create_date create_date, p.modify_date modify_date, c.name pc_name, c.dept_name dept_name FROM process p, computer c WHERE p.manufacturer=@manufacturer AND p.name=@name AND p.exe=@exe AND c.id = p.pcid";


        public const String SAMPROCESS_SELECT_DISTINCT_WITHCOUNT = @"
            SELECT P.pcid, P.manufacturer, P.product_name, P.name, P.exe, P.cnt 
            FROM (
	            SELECT pcid, manufacturer, product_name, name, exe, COUNT(DISTINCT(pcid)) AS cnt 
	            FROM process 
	            WHERE create_date BETWEEN CONCAT(@fromDate, ' 00:00:00') AND CONCAT(@toDate, ' 23:59:59')  
	            GROUP BY product_name, exe
            ) P INNER JOIN computer C ON P.pcid = C.id;";
        /// <summary>
        /// Returns the name and department of each PC that ran one product and exe pair in the
        /// whole-day range; GROUP BY pcid lists each PC once.
        /// </summary>
        public const String SAMPROCESS_SELECTED_PCNAME = @"
            SELECT C.name, C.dept_name FROM computer C INNER JOIN (
                SELECT pcid FROM process WHERE create_date BETWEEN CONCAT(@fromDate, ' 00:00:00') AND CONCAT(@toDate, ' 23:59:59') AND product_name = @productName AND exe = @exeName GROUP BY pcid
            ) P ON C.id = P.pcid;";
        /// <summary>
        /// count(exe) counts process rows, that is runs, not PCs: three runs on one PC give cnt 3,
        /// unlike SAMPROCESS_SELECT_DISTINCT_WITHCOUNT. The range is half-open, and only PCs whose
        /// dept_id matches an existing department are seen.
        /// </summary>
        public const String SAMPROCESS_SELECT_DISTINCT_BYDEPT_WITHCOUNT = "SELECT id, pcid, pc_name, dept_id, manufacturer, product_name, name, exe, count(exe) cnt FROM (SELECT p.id, p.pcid, c.name pc_name, p.manufacturer, p.product_name, p.name, p.exe, d.id dept_id, p.create_date FROM process p, department d, computer c WHERE p.pcid = c.id AND c.dept_id = d.id AND d.id=@dept_id) p WHERE create_date >= @from_date AND create_date < @to_date GROUP BY manufacturer, name, exe";
        /// <summary>
        /// Same count scoped to one PC. The department join still drops that PC when its dept_id
        /// has no department row.
        /// </summary>
        public const String SAMPROCESS_SELECT_DISTINCT_BYPC_WITHCOUNT = "SELECT id, pcid, pc_name, dept_id, manufacturer, product_name, name, exe, count(exe) cnt FROM (SELECT p.id, p.pcid, c.name pc_name, p.manufacturer, p.product_name, p.name, p.exe, d.id dept_id, p.create_date FROM process p, department d, computer c WHERE p.pcid = c.id AND c.dept_id = d.id AND c.id=@pcid) p WHERE create_date >= @from_date AND create_date < @to_date GROUP BY manufacturer, name, exe";
        /// <summary>
        /// Returns every run of one name, manufacturer and exe across all PCs, oldest first.
        /// </summary>
        public const String SAMPROCESS_SELECT_FORPROCESS = "SELECT p.id, c.dept_id dept_id, c.dept_name dept_name, c.id pcid, c.name pc_name, p.manufacturer, p.product_name, p.name, p.exe, p.create_date, p.modify_date FROM process p, computer c WHERE p.name=@name AND p.manufacturer=@manufacturer AND p.exe=@exe AND p.pcid = c.id ORDER BY p.create_date";
        /// <summary>
        /// Narrows process to one PC and a half-open date range in a derived table first, then
        /// matches product_name, manufacturer and name, newest first.
        /// </summary>
        public const String SAMPROCESS_SELECT_FORPROCESS2 = "SELECT p.id, c.dept_id dept_id, c.dept_name dept_name, c.id pcid, c.name pc_name, p.manufacturer, p.product_name, p.name, p.exe, p.process_key_id, p.create_date, p.modify_date FROM (SELECT * FROM process WHERE pcid=@pcid AND create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.product_name=@product_name AND p.manufacturer=@manufacturer AND p.name=@name AND p.pcid = c.id ORDER BY p.create_date DESC";
        /// <summary>
        /// Same as SAMPROCESS_SELECT_FORPROCESS2, but matched on process_key_id and name instead of
        /// product_name and manufacturer.
        /// </summary>
        public const String SAMPROCESS_SELECT_FORPROCESS2_BYKEY = "SELECT p.id, c.dept_id dept_id, c.dept_name dept_name, c.id pcid, c.name pc_name, p.manufacturer, p.product_name, p.name, p.exe, p.process_key_id, p.create_date, p.modify_date FROM (SELECT * FROM process WHERE pcid=@pcid AND process_key_id=@process_key_id AND create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.name=@name AND p.pcid = c.id ORDER BY p.create_date DESC";

        /// <summary>
        /// Yields one row with the largest process id, NULL when the table is empty.
        /// </summary>
        public const String SAMPROCESS_GETMAXID = "SELECT max(id) id FROM process";

        #endregion

        #region Computer Policy SQL
        /// <summary>
        /// Has no id in the column list, so the database assigns it.
        /// </summary>
        public const String COMPUTER_POLICY_ADD = "INSERT INTO computer_policy (pcid, use_date, from_time, to_time, request, response, status, request_date, response_date) VALUES (@pcid, @use_date, @from_time, @to_time, @request, @response, @status, @request_date, @response_date)";
        public const String COMPUTER_POLICY_UPDATE = "UPDATE computer_policy SET pcid=@pcid, use_date=@use_date, from_time=@from_time, to_time=@to_time, request=@request, response=@response, status=@status, request_date=@request_date, response_date=@response_date WHERE id = @id";
        /// <summary>
        /// Changes only the status of one policy entry.
        /// </summary>
        public const String COMPUTER_POLICY_UPDATE_STATUS = "UPDATE computer_policy SET status=@status WHERE id=@id";
        public const String COMPUTER_POLICY_DELETE = "DELETE FROM computer_policy WHERE id=@id";
        /// <summary>
        /// Returns every policy entry with PC name, ip and stored department; entries whose PC row
        /// is gone are dropped by the inner join.
        /// </summary>
        public const String COMPUTER_POLICY_SELECT = "SELECT u.id id, u.pcid pcid, c.name pc_name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name, u.use_date use_date, u.from_time from_time, u.to_time to_time, u.request request, u.response response, u.status status, u.request_date request_date, u.response_date response_date FROM computer c, computer_policy u WHERE c.id = u.pcid";
        public const String COMPUTER_POLICY_SELECT_BYPCID = "SELECT u.id id, u.pcid pcid, c.name pc_name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name, u.use_date use_date, u.from_time from_time, u.to_time to_time, u.request request, u.response response, u.status status, u.request_date request_date, u.response_date response_date FROM computer c, computer_policy u WHERE c.id = u.pcid AND u.pcid=@pcid";
        public const String COMPUTER_POLICY_SELECT_BYPCID_BYDATE = "SELECT id, pcid, use_date, from_time, to_time, status, request, request_date, response, response_date FROM computer_policy WHERE pcid=@pcid AND status = 'A' AND use_date=@use_date";
        #endregion

        #region Message SQL
        /// <summary>
        /// Stores the message once; the per-PC targets live in pc_for_message and are added with
        /// PCFORMESSAGE_ADD.
        /// </summary>
        public const String MESSAGE_ADD = "INSERT INTO message (type, pcid, dept_id, msg, valid, read_count, create_date) VALUES (@type, @pcid, @dept_id, @msg, @valid, @read_count, @create_date)";
        /// <summary>
        /// Leaves create_date unchanged while rewriting the other columns.
        /// </summary>
        public const String MESSAGE_UPDATE = "UPDATE message SET type=@type, pcid=@pcid, dept_id=@dept_id, msg=@msg, valid=@valid, read_count=@read_count WHERE id = @id";
        public const String MESSAGE_DELETE = "DELETE FROM message WHERE id=@id";
        /// <summary>
        /// Returns only valid, type 'P' messages. The inner joins through pc_for_message, computer
        /// and department give one row per targeted PC that has an existing department, and no rows
        /// otherwise.
        /// </summary>
        public const String MESSAGE_SELECT = "SELECT m.type type, m.read_count read_count, m.create_date create_date, m.id id, m.dept_id dept_id, m.pcid pcid, m.msg msg, m.valid, c.name pc_name, d.name dept_name FROM computer c, department d, message m, pc_for_message p WHERE m.type = 'P' AND m.id = p.message_id AND p.pcid = c.id AND c.dept_id = d.id AND m.valid = 'Y' AND m.id=@id";
        /// <summary>
        /// Returns every valid message, one row per targeted PC, with that PC's is_read flag.
        /// </summary>
        public const String MESSAGE_SELECT_ALL = "SELECT m.type type, m.read_count read_count, m.create_date create_date, m.id id, c.dept_id dept_id, p.pcid pcid, m.msg msg, m.valid valid, c.name pc_name, c.dept_name dept_name, p.is_read is_read FROM message m, pc_for_message p, computer c WHERE p.message_id = m.id AND c.id = p.pcid AND valid = 'Y'";
        public const String MESSAGE_SELECT_ALL2 = "SELECT m.type type, m.read_count read_count, m.create_date create_date, m.id id, c.dept_id dept_id, p.pcid pcid, m.msg msg, m.valid valid, c.name pc_name, c.dept_name dept_name, p.is_read is_read FROM (SELECT * FROM message WHERE id > @start limit @limit) m, pc_for_message p, computer c WHERE p.message_id = m.id AND c.id = p.pcid AND valid = 'Y' ORDER BY m.create_date DESC";
        /// <summary>
        /// Same as MESSAGE_SELECT_ALL, restricted to one PC.
        /// </summary>
        public const String MESSAGE_SELECT_BYPCID = "SELECT m.type type, m.read_count read_count, m.create_date create_date, m.id id, c.dept_id dept_id, p.pcid pcid, m.msg msg, m.valid valid, c.name pc_name, c.dept_name dept_name, p.is_read is_read FROM message m, pc_for_message p, computer c WHERE p.message_id = m.id AND c.id = p.pcid AND valid = 'Y' AND p.pcid=@pcid";
        /// <summary>
        /// Keeps only one PC's unread targets and adds pfm_id, the pc_for_message row id, so that
        /// row can be addressed directly.
        /// </summary>
        public const String MESSAGE_SELECT_BYPCIDANDNOTREAD = "SELECT m.type type, m.read_count read_count, m.create_date create_date, m.id id, c.dept_id dept_id, p.pcid pcid, m.msg msg, m.valid valid, c.name pc_name, c.dept_name dept_name, p.is_read is_read, p.id pfm_id FROM message m, pc_for_message p, computer c WHERE p.message_id = m.id AND c.id = p.pcid AND valid = 'Y' AND p.pcid=@pcid AND p.is_read='N'";
        /// <summary>
        /// Yields one row with the largest message id, NULL when the table is empty.
        /// </summary>
        public const String MESSAGE_GETMAXID = "SELECT max(id) id FROM message";
        #endregion

        #region Renewal SQL
        /// <summary>
        /// Takes create_date from the database clock through NOW() rather than from a parameter.
        /// </summary>
        public const String RenewalDateNotice_ADDDB = "INSERT INTO renewaldatenotice (notice_day, create_date) VALUES (@day, NOW())";
        /// <summary>
        /// Has no WHERE clause, so every row receives the new notice_day and modify_date.
        /// </summary>
        public const String RenewalDateNotice_UPDATE = "UPDATE renewaldatenotice SET notice_day = @day, modify_date = NOW()";
        /// <summary>
        /// Returns notice_day from every row of the table.
        /// </summary>
        public const String RenewalDateNotice_SELECT = "SELECT notice_day FROM renewaldatenotice";

        public const String RenewalDate_SOFTWARE_CHECK_EXIST = "SELECT COUNT(id) AS cnt FROM software WHERE TIMESTAMPDIFF(DAY, DATE(renew_date), CURDATE()) BETWEEN @day AND 0";
        /// <summary>
        /// Uses the same window as RenewalDate_SOFTWARE_CHECK_EXIST and formats the date as
        /// year-month-day text; that text sorts in the same order as the dates, soonest first.
        /// </summary>
        public const String RenewalDate_SOFTWARE_LIST = "SELECT name, purchase_num, DATE_FORMAT(renew_date, '%Y-%m-%d') AS renew_date FROM software WHERE TIMESTAMPDIFF(DAY, DATE(renew_date), CURDATE()) BETWEEN @day AND 0 ORDER BY renew_date ASC";
        #endregion

        #region AutoExam SQL
        public const String AUTOEXAM_ADDDB = "INSERT INTO auto_exam (auto, type, weekday, day, time, create_date) VALUES (@auto, @type, @weekday, @day, @time, @create_date)";
        /// <summary>
        /// Rewrites create_date, and AUTOEXAM_SELECT picks the row with the latest create_date, so
        /// the value written here decides which row is current.
        /// </summary>
        public const String AUTOEXAM_UPDATE = "UPDATE auto_exam SET auto=@auto, type=@type, weekday=@weekday, day=@day, time=@time, create_date=@create_date WHERE id = @id";
        public const String AUTOEXAM_DELETE = "DELETE FROM auto_exam WHERE id=@id";
        /// <summary>
        /// LIMIT 1 returns at most the newest row by create_date, or nothing on an empty table.
        /// </summary>
        public const String AUTOEXAM_SELECT = "SELECT id, auto, type, weekday, day, time, create_date FROM auto_exam ORDER BY create_date DESC LIMIT 1";
        #endregion

        #region Computer Basic Use SQL
        public const String COMPUTERBASICUSE_ADDDB = "INSERT INTO computer_basic_use (from_time, to_time, saturday, sunday, holiday, type, alarm_start, alarm_interval, do_capture, capture_interval, create_date) VALUES (@from_time, @to_time, @saturday, @sunday, @holiday, @type, @alarm_start, @alarm_interval, @do_capture, @capture_interval, @create_date)";
        /// <summary>
        /// Like AUTOEXAM_UPDATE, it rewrites create_date, which COMPUTERBASICUSE_SELECT uses to
        /// pick the current row.
        /// </summary>
        public const String COMPUTERBASICUSE_UPDATE = "UPDATE computer_basic_use SET from_time=@from_time, to_time=@to_time, saturday=@saturday, sunday=@sunday, holiday=@holiday, type=@type, alarm_start=@alarm_start, alarm_interval=@alarm_interval, do_capture=@do_capture, capture_interval=@capture_interval, create_date=@create_date WHERE id = @id";
        public const String COMPUTERBASICUSE_DELETE = "DELETE FROM computer_basic_use WHERE id=@id";
        /// <summary>
        /// Returns at most one row: the one with the latest create_date.
        /// </summary>
        public const String COMPUTERBASICUSE_SELECT = "SELECT id, from_time, to_time, saturday, sunday, holiday, type, alarm_start, alarm_interval, do_capture, capture_interval, create_date FROM computer_basic_use ORDER BY create_date DESC LIMIT 1";
        #endregion

        #region Holiday SQL
        public const String HOLIDAY_ADDDB = "INSERT INTO holiday (date, name, note) VALUES (@date, @name, @note)";
        public const String HOLIDAY_UPDATE = "UPDATE holiday SET date=@date, name=@name, note=@note WHERE id = @id";
        public const String HOLIDAY_DELETE = "DELETE FROM holiday WHERE id=@id";
        /// <summary>
        /// Returns every holiday sorted by date.
        /// </summary>
        public const String HOLIDAY_SELECT = "SELECT id, date, name, note FROM holiday ORDER BY date";
        /// <summary>
        /// A count above 0 means the date is listed; a date stored twice gives 2.
        /// </summary>
        public const String HOLIDAY_ISHOLIDAY = "SELECT COUNT(*) count FROM holiday WHERE date = @date";
        #endregion

        #region USB_Protection SQL
        /// <summary>
        /// end_date and end_note are not set at insert; USBPROTECTION_UPDATE is the statement that
        /// writes them.
        /// </summary>
        public const String USBPROTECTION_ADDDB = "INSERT INTO usb_protection (type, level, dept_id, pcid, start_date, note, valid, create_date) VALUES (@type, @level, @dept_id, @pcid, @start_date, @note, @valid, @create_date)";
        public const String USBPROTECTION_UPDATE = "UPDATE usb_protection SET type=@type, level=@level, dept_id=@dept_id, pcid=@pcid, start_date=@start_date, note=@note, valid=@valid, create_date=@create_date, end_date=@end_date, end_note=@end_note WHERE id = @id";
        public const String USBPROTECTION_DELETE = "DELETE FROM usb_protection WHERE id=@id";
        /// <summary>
        /// A three-part union. Type 'A' rules come with blank names. Type 'D' rules take the
        /// department name through a LEFT OUTER JOIN, NULL if missing. Type 'P' rules join computer
        /// with an inner join, so a 'P' rule whose PC row is gone is left out. UNION removes exact
        /// duplicates, and the final order by valid descending puts 'Y' before 'N'.
        /// </summary>
        public const String USBPROTECTION_SELECT = "(SELECT u.id id, u.dept_id dept_id, '' dept_name, u.pcid pcid, '' pc_name, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM usb_protection u WHERE (u.Type = 'A') order by u.valid DESC) UNION (SELECT u.id id, u.dept_id dept_id, d.name dept_name, u.pcid pcid, '' pc_name, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM (SELECT * FROM usb_protection WHERE type = 'D') u LEFT OUTER JOIN department d ON u.dept_id = d.id) UNION (SELECT u.id id, u.dept_id dept_id, u.dept_name, u.pcid pcid, c.name pc_name, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM (SELECT u.id id, u.dept_id dept_id, d.name dept_name, u.pcid pcid, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM (SELECT * FROM usb_protection WHERE type = 'P') u LEFT OUTER JOIN department d ON u.dept_id = d.id) u, computer c WHERE u.pcid = c.id) order by valid DESC";


        /// <summary>
        /// Yields one row with the largest rule id, NULL when the table is empty.
        /// </summary>
        public const String USBPROTECTION_GETMAXID = "SELECT max(id) id FROM usb_protection";
        /// <summary>
        /// Collects every rule that applies to one PC: all type 'A' rows, type 'D' rows for its
        /// department, and type 'P' rows for the PC itself. NOT valid = 'N' is NULL when valid is NULL, so such rows are
        /// excluded as well.
        /// </summary>
        public const String USBPROTECTION_SELECT_BYPC = "SELECT id, dept_id, pcid, start_date, valid, create_date, note, type, level, end_date, end_note FROM usb_protection WHERE NOT valid = 'N' AND (type = 'A' OR (type = 'D' AND dept_id=@dept_id) OR (type = 'P' AND pcid=@pcid)) ORDER BY valid DESC";
        
        public const String USBPROTECTION_SELECT_BYCREATEDATE = "SELECT  u.id, u.dept_id, d.name dept_name, u.pcid, c.name pc_name, u.start_date, u.valid, u.create_date, u.note, u.type, u.level, u.end_date, u.end_note FROM (SELECT * FROM usb_protection WHERE id > @start LIMIT @limit) u LEFT OUTER JOIN department d ON u.dept_id = d.id LEFT OUTER JOIN computer c ON u.pcid = c.id WHERE valid = 'Y' OR (valid = 'N' AND (start_date >= @from_date AND start_date < @to_date)) ORDER BY u.id DESC";
        #endregion

        #region ReportSetting SQL
        /// <summary>
        /// Reads the five report flags; every row of the table is returned.
        /// </summary>
        public const String REPORTSETTINGS_LIST = "SELECT pc_use_yn, print_job_yn, usb_access_yn, file_access_yn, eventlog_yn FROM reportsettings;";
        public const String REPORTSETTINGS_UPDATE = @"
            UPDATE reportsettings 
            SET pc_use_yn = @pcUseYn, 
                print_job_yn = @printUseYn, 
                usb_access_yn = @usbUseYn, 
                file_access_yn = @fileUseYn, 
                eventlog_yn = @eventLogUseYn, 
                modify_date = NOW();";
        #endregion

        #region Pc Use SQL
        /// <summary>
        /// Reads only pc_use_yn from every reportsettings row.
        /// </summary>
        public const String PCUSE_YN = "SELECT pc_use_yn FROM reportsettings";

        public const String PCUSE_ADDDB = "INSERT INTO pc_use (dept_id, pcid, on_time, off_time) VALUES (@dept_id, @pcid, @on_time, @off_time)";
        /// <summary>
        /// Can change pcid, dept_id and both times of one row by id.
        /// </summary>
        public const String PCUSE_UPDATE = "UPDATE pc_use SET dept_id=@dept_id, pcid=@pcid, on_time=@on_time, off_time=@off_time WHERE id = @id";
        public const String PCUSE_DELETE = "DELETE FROM pc_use WHERE id=@id";
        public const String PCUSE_SELECT = "SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE id > @start limit @limit) p LEFT OUTER JOIN computer c ON c.id = p.pcid WHERE p.on_time >= @from_date AND p.on_time < @to_date ORDER BY p.on_time DESC";
        /// <summary>
        /// Filters on the half-open on_time range first and pages afterwards, newest on_time first.
        /// </summary>
        public const String PCUSE_SELECT2 = "SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE on_time >= @from_date AND on_time < @to_date) p LEFT OUTER JOIN computer c ON c.id = p.pcid ORDER BY p.on_time DESC LIMIT @limit offset @start";
        /// <summary>
        /// The WHERE on c.id discards rows with no matching computer, so only that PC's usage
        /// remains despite the outer join.
        /// </summary>
        public const String PCUSE_SELECT_BYPC = "SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE on_time >= @from_date AND on_time < @to_date) p LEFT OUTER JOIN computer c ON c.id = p.pcid WHERE c.id = @pcid ORDER BY p.on_time DESC LIMIT @limit offset @start";
        /// <summary>
        /// Filters by the computer's stored dept_id, so usage rows without a computer row are
        /// dropped.
        /// </summary>
        public const String PCUSE_SELECT_BYDEPT = "SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE on_time >= @from_date AND on_time < @to_date) p LEFT OUTER JOIN computer c ON c.id = p.pcid WHERE c.dept_id = @dept_id ORDER BY p.on_time DESC LIMIT @limit offset @start";

        /// <summary>
        /// Yields one row with the largest pc_use id, NULL when the table is empty.
        /// </summary>
        public const String PCUSE_GETMAXID = "SELECT max(id) id FROM pc_use";
        #endregion

        #region Pipe SQL
        public const String PIPE_ADDDB = "INSERT INTO pipe (pcid, name) VALUES (@pcid, @name)";
        /// <summary>
        /// Matches by pcid, so a PC without a pipe row is left with nothing updated.
        /// </summary>
        public const String PIPE_UPDATE = "UPDATE pipe SET name=@name WHERE pcid=@pcid";

        public const String PIPE_SELECT = "SELECT name FROM pipe WHERE pcid=@pcid";
        /// <summary>
        /// A cnt of 0 means the PC has no pipe row, so PIPE_UPDATE would affect nothing and
        /// PIPE_ADDDB is the statement that creates one.
        /// </summary>
        public const String PIPE_EXIST = "SELECT COUNT(name) cnt FROM pipe WHERE pcid=@pcid";
        #endregion

        #region Message File SQL
        public const String MESSAGEFILE_ADD = "INSERT INTO message_file (message_id, name) VALUES (@message_id, @name)";
        public const String MESSAGEFILE_UPDATE = "UPDATE message_file SET message_id=@message_id, name=@name WHERE id = @id";
        public const String MESSAGEFILE_DELETE = "DELETE FROM message_file WHERE id=@id";
        /// <summary>
        /// Removes every attachment row of one message.
        /// </summary>
        public const String MESSAGEFILE_DELETEBYMESSAGEID = "DELETE FROM message_file WHERE message_id=@message_id";
        /// <summary>
        /// Returns one message's attachment rows ordered by id.
        /// </summary>
        public const String MESSAGEFILE_SELECTBYMESSAGEID = "SELECT id, message_id, name FROM message_file WHERE message_id=@message_id ORDER BY id";
        #endregion

        #region EventLog SQL
        /// <summary>
        /// Reads only eventlog_yn from every reportsettings row.
        /// </summary>
        public const String EVENTLOG_YN = "SELECT eventlog_yn FROM reportsettings";
        /// <summary>
        /// Counts stored events equal on eventid, event_date, software, event_user and pcid; a
        /// nonzero result means an identical event is already stored. It returns one unnamed
        /// column.
        /// </summary>
        public const String EVENTLOG_EXIST = "SELECT COUNT(id) FROM eventlog WHERE eventid = @eventid AND event_date = @event_date AND software = @software AND event_user = @event_user AND pcid = @pcid";

        public const String EVENTLOG_ADD = "INSERT INTO eventlog (eventid, event_date, software, description, event_user, pcid, event_name) VALUES (@eventid, @event_date, @software, @description, @event_user, @pcid, @event_name)";
        public const String EVENTLOG_UPDATE = "UPDATE eventlog SET eventid=@eventid, event_date=@event_date, software=@software, description=@description, event_user=@event_user, pcid=@pcid, event_name=@event_name WHERE id = @id";
        public const String EVENTLOG_DELETE = "DELETE FROM eventlog WHERE id=@id";

        /// <summary>
        /// Pages by id first and then filters event_date inclusively at both ends; the LEFT OUTER
        /// JOIN keeps events whose PC is gone.
        /// </summary>
        public const String EVENTLOG_SELECT_BYDATE = "SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE id > @start limit @limit) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE e.event_date >= @from_date AND e.event_date <= @to_date ORDER BY e.event_date DESC";
        /// <summary>
        /// Filters by date inclusively first, matches software with LIKE (the pattern needs its own
        /// '%'), then pages with limit and offset.
        /// </summary>
        public const String EVENTLOG_SELECT_BYDATE2 = "SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE event_date >= @from_date AND event_date <= @to_date) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE e.software LIKE @search_text ORDER BY e.event_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// The WHERE on c.id drops events with no computer row, so only that PC's events remain.
        /// </summary>
        public const String EVENTLOG_SELECT_BYDATE_ANDPC = "SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE event_date >= @from_date AND event_date <= @to_date) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE c.id = @pcid AND e.software LIKE @search_text ORDER BY e.event_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Same as EVENTLOG_SELECT_BYDATE_ANDPC, scoped to the computers' stored dept_id.
        /// </summary>
        public const String EVENTLOG_SELECT_BYDATE_ANDDEPT = "SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE event_date >= @from_date AND event_date <= @to_date) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE c.dept_id = @dept_id AND e.software LIKE @search_text ORDER BY e.event_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Yields one row with the largest eventlog id, NULL when the table is empty.
        /// </summary>
        public const String EVENTLOG_GETMAXID = "SELECT max(id) id FROM eventlog";
        #endregion

        #region Examination SQL
        /// <summary>
        /// Stores the request and its scan flags once; each targeted PC gets its own
        /// exam_request_pc row through EXAMREQUESTPC_ADD.
        /// </summary>
        public const String EXAMREQUEST_ADD = "INSERT INTO exam_request (pcid, reg, exe, msi, file, file_name, font, eventlog, status, create_date, modify_date) VALUES (@pcid, @reg, @exe, @msi, @file, @file_name, @font, @eventlog, @status, @create_date, @modify_date)";
        public const String EXAMREQUEST_UPDATE = "UPDATE exam_request SET pcid=@pcid, reg=@reg, exe=@exe, msi=@msi, file=@file, file_name=@file_name, font=@font, eventlog=@eventlog, status=@status, modify_date=@modify_date WHERE id = @id";
        /// <summary>
        /// Removes only the request; its exam_request_pc rows are not touched by this statement.
        /// </summary>
        public const String EXAMREQUEST_DELETE = "DELETE FROM exam_request WHERE id=@id";

        /// <summary>
        /// Takes no parameter and returns every request and PC pairing with computer and request
        /// details.
        /// </summary>
        public const String EXAMREQUEST_SELECT_BYPCID = "SELECT e.id, p.pcid, c.name, c.ip, c.dept_id, c.dept_name, e.reg, e.exe, e.msi, e.file, e.file_name, e.font, e.eventlog, p.status, p.create_date, p.modify_date FROM exam_request e, computer c, exam_request_pc p WHERE p.pcid = c.id AND e.id = p.exam_request_id ORDER BY create_date";
        /// <summary>
        /// Returns one request with one row per targeted PC and that PC's status.
        /// </summary>
        public const String EXAMREQUEST_SELECT_BYEXAMID = "SELECT e.id, p.pcid, c.name, c.ip, e.reg, e.exe, e.msi, e.file, e.file_name, e.font, e.eventlog, p.status, p.create_date, p.modify_date FROM exam_request e, computer c, exam_request_pc p WHERE p.pcid = c.id AND e.id = p.exam_request_id AND e.id = @exam_request_id";

        /// <summary>
        /// Returns a PC's requests whose exam_request status is 'E', with the per-PC status of
        /// each.
        /// </summary>
        public const String EXAMREQUEST_SELECT_EXAMLIST_BYPCID = "SELECT e.id, p.pcid, e.reg, e.exe, e.msi, e.file, e.file_name, p.status, e.font, e.eventlog, p.create_date, p.modify_date FROM exam_request e, exam_request_pc p WHERE e.id = p.exam_request_id AND e.status='E' AND p.pcid = @pcid";
        /// <summary>
        /// Picks a PC's newest pending job: per-PC status R, C or F and failnum below 3, ordered by
        /// create_date descending, at most one row. EXAMREQUESTPC_ERR_UPDATE_BYEXAMREQUESTID adds 1
        /// to failnum, so a row at failnum 2 becomes 3 after one more failure and is no longer
        /// returned.
        /// </summary>
        public const String EXAMREQUEST_SELECT_EXAMLIST_BYPCID_NOTDONE = "SELECT e.id, p.pcid, e.reg, e.exe, e.msi, e.file, e.file_name, p.status, e.font, e.eventlog, p.create_date, p.modify_date FROM exam_request e, exam_request_pc p WHERE e.id = p.exam_request_id AND p.pcid = @pcid AND p.status in('R', 'C', 'F') AND p.failnum < 3 ORDER BY p.create_date DESC LIMIT 1;";

        public const String EXAMREQUESTPC_ADD = "INSERT INTO exam_request_pc (exam_request_id, status, pcid, create_date, modify_date) VALUES (@exam_request_id, @status, @pcid, @create_date, @modify_date)";
        /// <summary>
        /// Updates a single pairing by its own id.
        /// </summary>
        public const String EXAMREQUESTPC_UPDATE = "UPDATE exam_request_pc SET status=@status, modify_date=@modify_date WHERE id=@id";
        /// <summary>
        /// Sets the same status on every exam_request_pc row of the PC, whatever request it belongs
        /// to.
        /// </summary>
        public const String EXAMREQUESTPC_UPDATE_BYPCID = "UPDATE exam_request_pc SET status=@status, modify_date=@modify_date WHERE pcid=@pcid";
        /// <summary>
        /// Takes modify_date from NOW() and stores the error text next to the new status.
        /// </summary>
        public const String EXAMREQUEST_ERR_UPDATE = @"
            UPDATE exam_request 
		    SET status = @status,
                modify_date = NOW(),
                errmsg = @errMsg 
		    WHERE id = @id;";
        /// <summary>
        /// Returns failnum for one request and PC pair, or no rows when that pairing does not
        /// exist.
        /// </summary>
        public const String EXAMREQUESTPC_ERR_FailCount = "SELECT failnum FROM exam_request_pc WHERE exam_request_id = @exam_request_id AND pcid = @pcid;";
        public const String EXAMREQUESTPC_ERR_UPDATE_BYEXAMREQUESTID = @"
            UPDATE exam_request_pc 
		    SET status = @status,
			    failnum = failnum + 1,
                failcode = -99,
                errmsg = @errMsg,
			    modify_date = NOW() 
		    WHERE exam_request_id = @exam_request_id AND pcid = @pcid;";
        /// <summary>
        /// Updates only the pairing of one request and one PC.
        /// </summary>
        public const String EXAMREQUESTPC_UPDATE_BYEXAMREQUESTID = "UPDATE exam_request_pc SET status=@status, modify_date=@modify_date WHERE exam_request_id=@exam_request_id AND pcid=@pcid";

        /// <summary>
        /// Orders by create_date descending with LIMIT 1, so it returns at most the PC's newest
        /// pairing.
        /// </summary>
        public const String EXAMREQUESTPC_SELECT_RECENT_EXAMREQUEST_BYPICD = "SELECT p.id, p.exam_request_id, p.status, p.pcid, p.create_date, p.modify_date FROM exam_request_pc p WHERE p.pcid = @pcid ORDER BY p.create_date DESC LIMIT 1";
        #endregion

        #region ServerInfo SQL
        public const String SERVERINFO_ADD = "INSERT INTO server_info (tcp_server_ip, server_service_port, client_service_port, server_manager_port, client_tray_port, version, sam_server_ip, sam_server_port) VALUES (@tcp_server_ip, @server_service_port, @client_service_port, @server_manager_port, @client_tray_port, @version, @sam_server_ip, @sam_server_port)";
        /// <summary>
        /// Has no WHERE clause, so every server_info row gets the new values.
        /// </summary>
        public const String SERVERINFO_UPDATE = "UPDATE server_info SET tcp_server_ip=@tcp_server_ip, server_service_port=@server_service_port, client_service_port=@client_service_port, server_manager_port=@server_manager_port, client_tray_port=@client_tray_port, version=@version, sam_server_ip=@sam_server_ip, sam_server_port=@sam_server_port";
        /// <summary>
        /// Deletes every server_info row.
        /// </summary>
        public const String SERVERINFO_DELETE = "DELETE FROM server_info";
        /// <summary>
        /// Returns every server_info row.
        /// </summary>
        public const String SERVERINFO_GETINFO = "SELECT tcp_server_ip, server_service_port, client_service_port, server_manager_port, client_tray_port, version, sam_server_ip, sam_server_port FROM server_info";
        #endregion

        #region PCForMessage
        public const String PCFORMESSAGE_ADD = "INSERT INTO pc_for_message (message_id, pcid, is_read) VALUES (@message_id, @pcid, @is_read)";
        public const String PCFORMESSAGE_UPDATE = "UPDATE pc_for_message SET message_id=@message_id, pcid=@pcid, is_read=@is_read WHERE id = @id";
        public const String PCFORMESSAGE_DELETE = "DELETE FROM pc_for_message WHERE id = @id";

        /// <summary>
        /// Filters on the pc_for_message row id, so it returns at most one row despite listing
        /// pcid.
        /// </summary>
        public const String PCFORMESSAGE_GETPCIDLIST = "SELECT id, message_id, pcid, is_read FROM pc_for_message WHERE id=@id";
        /// <summary>
        /// Returns each computer targeted by one message together with that target's is_read flag.
        /// </summary>
        public const String PCFORMESSAGE_GETPCLIST = "SELECT c.id, c.pid, c.name, c.status, c.ip, c.dept_id, c.dept_name, c.exam_status, c.exam_date, c.assign, c.is_control, c.is_admin, c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date, p.is_read FROM computer c, pc_for_message p WHERE p.pcid=c.id AND p.message_id=@message_id";
        /// <summary>
        /// Marks one message read or unread for one PC by the message_id and pcid pair rather than
        /// by row id.
        /// </summary>
        public const String PCFORMESSAGE_UPDATEISREAD = "UPDATE pc_for_message SET is_read=@is_read WHERE message_id=@message_id AND pcid=@pcid";
        #endregion

        #region Server Service
        public const String SERVERSERVICE_ADD = "INSERT INTO server_service (ip, status, create_date, modify_date) VALUES (@ip, @status, @create_date, @modify_date)";
        public const String SERVERSERVICE_UPDATE = "UPDATE server_service SET ip=@ip, status=@status, modify_date=@modify_date WHERE id = @id";
        public const String SERVERSERVICE_DELETE = "DELETE FROM server_service  WHERE id = @id";
        /// <summary>
        /// Returns the service rows registered for one ip.
        /// </summary>
        public const String SERVERSERVICE_GET_FORIP = "SELECT id, ip, status, create_date, modify_date FROM server_service WHERE ip = @ip";

        public const String SERVERSERVICE_GETLIST = "SELECT id, ip, status, create_date, modify_date FROM server_service";
        /// <summary>
        /// Returns only the service rows whose status is 'N'.
        /// </summary>
        public const String SERVERSERVICE_GETLIST_ON = "SELECT id, ip, status, create_date, modify_date FROM server_service WHERE status = 'N'";
        #endregion

        #region Print Job SQL
        /// <summary>
        /// Reads only print_job_yn from every reportsettings row.
        /// </summary>
        public const String PRINTJOB_YN = "SELECT print_job_yn FROM reportsettings";

        public const String PRINTJOB_ADD = "INSERT INTO print_job (pcid, job_id, name, submitter, status, create_date) VALUES (@pcid, @job_id, @name, @submitter, @status, @create_date)";
        /// <summary>
        /// Rewrites every column by id, create_date included.
        /// </summary>
        public const String PRINTJOB_UPDATE = "UPDATE print_job SET pcid=@pcid, job_id=@job_id, name=@name, submitter=@submitter, status=@status, create_date=@create_date WHERE id = @id";
        public const String PRINTJOB_DELETE = "DELETE FROM print_job WHERE id = @id";

        public const String PRINTJOB_GETLIST = "SELECT id, pcid, job_id, name, submitter, status, create_date FROM print_job";
        /// <summary>
        /// Matches one PC's job_id only inside a half-open create_date window.
        /// </summary>
        public const String PRINTJOB_GET_BYPCID_JOBID_DATE = "SELECT id, pcid, job_id, name, submitter, status, create_date FROM print_job WHERE pcid=@pcid AND job_id=@job_id AND create_date >= @from_date AND create_date < @to_date";

        /// <summary>
        /// Returns print jobs in a half-open date range with PC and department; jobs whose PC row
        /// is gone are dropped by the inner join.
        /// </summary>
        public const String PRINTJOB_REPORT_GETLIST = "SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM print_job p, computer c WHERE p.pcid = c.id AND  p.create_date >= @from_date AND p.create_date < @to_date";
        public const String PRINTJOB_REPORT_GETLIST2 = "SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE id > @start LIMIT @limit) p, computer c WHERE p.pcid = c.id AND  p.create_date >= @from_date AND p.create_date < @to_date ORDER BY p.create_date DESC";
        /// <summary>
        /// Filters by date first, matches the document name with LIKE, then pages with limit and
        /// offset.
        /// </summary>
        public const String PRINTJOB_REPORT_GETLIST3 = "SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.pcid = c.id AND p.name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Same as PRINTJOB_REPORT_GETLIST3, restricted to one PC.
        /// </summary>
        public const String PRINTJOB_REPORT_GETLIST_BYPC = "SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.pcid = c.id AND c.id = @pcid AND p.name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Same as PRINTJOB_REPORT_GETLIST3, restricted to one stored dept_id.
        /// </summary>
        public const String PRINTJOB_REPORT_GETLIST_BYDEPT = "SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.pcid = c.id AND c.dept_id = @dept_id AND p.name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start";
        
        /// <summary>
        /// Yields one row with the largest print_job id, NULL when the table is empty.
        /// </summary>
        public const String PRINTJOB_REPORT_GETMAXID = "SELECT max(id) id FROM print_job";
        #endregion

        #region Denied Extesion SQL
        public const String EXTENSION_ADD = "INSERT INTO extension (ext) VALUES (@ext)";
        public const String EXTENSION_UPDATE = "UPDATE extension SET ext=@ext WHERE id = @id";
        public const String EXTENSION_DELETE = "DELETE FROM extension  WHERE id = @id";
        /// <summary>
        /// Returns every stored extension with its id.
        /// </summary>
        public const String EXTENSION_GETLIST = "SELECT id, ext FROM extension";
        #endregion

        #region FileAccess SQL
        /// <summary>
        /// Reads only file_access_yn from every reportsettings row.
        /// </summary>
        public const String FILEACCESS_YN = "SELECT file_access_yn FROM reportsettings";

        public const String FILEACCESS_ADD = "INSERT INTO file_access (pcid, name, dir, ext, old_name, old_dir, old_ext, type, access_date, usb) VALUES (@pcid, @name, @dir, @ext, @old_name, @old_dir, @old_ext, @type, @access_date, @usb)";
        /// <summary>
        /// Same insert as FILEACCESS_ADD plus usb_access_id, which links the file event to a
        /// usb_access row.
        /// </summary>
        public const String FILEACCESS_ADD2 = "INSERT INTO file_access (pcid, name, dir, ext, old_name, old_dir, old_ext, type, access_date, usb, usb_access_id) VALUES (@pcid, @name, @dir, @ext, @old_name, @old_dir, @old_ext, @type, @access_date, @usb, @usb_access_id)";
        /// <summary>
        /// Leaves usb_access_id untouched; FILEACCESS_UPDATE2 is the variant that rewrites it.
        /// </summary>
        public const String FILEACCESS_UPDATE = "UPDATE file_access SET pcid=@pcid, name=@name, dir=@dir, ext=@ext, old_name=@old_name, old_dir=@old_dir, old_ext=@old_ext, type=@type, access_date=@access_date, usb=@usb WHERE id = @id";
        public const String FILEACCESS_UPDATE2 = "UPDATE file_access SET pcid=@pcid, name=@name, dir=@dir, ext=@ext, old_name=@old_name, old_dir=@old_dir, old_ext=@old_ext, type=@type, access_date=@access_date, usb=@usb, usb_access_id=@usb_access_id WHERE id = @id";
        public const String FILEACCESS_DELETE = "DELETE FROM file_access WHERE id = @id";

        /// <summary>
        /// Unfiltered list of every file event.
        /// </summary>
        public const String FILEACCESS_GETLIST = "SELECT id, pcid, name, dir, ext, old_name, old_dir, old_ext, type, access_date FROM file_access";
        /// <summary>
        /// The inner join drops events whose PC row is gone; rows are newest first within the
        /// half-open range.
        /// </summary>
        public const String FILEACCESS_REPORT_GETLIST = "SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date, f.usb, f.usb_access_id, c.dept_id, c.dept_name, c.name pc_name FROM file_access f, computer c WHERE f.pcid = c.id AND  f.access_date >= @from_date AND f.access_date < @to_date ORDER BY f.access_date desc";
        /// <summary>
        /// Pages by id first and uses a LEFT JOIN, so events whose PC is gone still appear with
        /// NULL PC fields.
        /// </summary>
        public const String FILEACCESS_REPORT_GETLIST2 = "SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date, f.usb, f.usb_access_id, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM file_access WHERE id > @start limit @limit) f LEFT JOIN computer c on f.pcid = c.id WHERE f.access_date >= @from_date AND f.access_date < @to_date ORDER BY f.access_date DESC";
        /// <summary>
        /// Filters by date first, matches the file name with LIKE, then pages with limit and
        /// offset.
        /// </summary>
        public const String FILEACCESS_REPORT_GETLIST3 = "SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date, f.usb, f.usb_access_id, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM file_access WHERE access_date >= @from_date AND access_date < @to_date) f LEFT JOIN computer c on f.pcid = c.id WHERE f.name LIKE @search_text ORDER BY f.access_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// The WHERE on c.id removes events without a computer row, so only that PC's events
        /// remain.
        /// </summary>
        public const String FILEACCESS_REPORT_GETLIST_BYPC = "SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date, f.usb, f.usb_access_id, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM file_access WHERE access_date >= @from_date AND access_date < @to_date) f LEFT JOIN computer c on f.pcid = c.id WHERE c.id = @pcid AND f.name LIKE @search_text ORDER BY f.access_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Same as FILEACCESS_REPORT_GETLIST_BYPC, scoped to one stored dept_id.
        /// </summary>
        public const String FILEACCESS_REPORT_GETLIST_BYDEPT = "SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date, f.usb, f.usb_access_id, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM file_access WHERE access_date >= @from_date AND access_date < @to_date) f LEFT JOIN computer c on f.pcid = c.id WHERE c.dept_id = @dept_id AND f.name LIKE @search_text ORDER BY f.access_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Returns the file events linked to one USB access row, newest first.
        /// </summary>
        public const String FILEACCESS_REPORT_GETLISTBYUSBACCESS = "SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date FROM file_access f WHERE f.usb_access_id = @usb_access_id ORDER BY f.access_date desc";

        /// <summary>
        /// Yields one row with the largest file_access id, NULL when the table is empty.
        /// </summary>
        public const String FILEACCESS_REPORT_GETMAXID = "SELECT max(id) id FROM file_access";
        #endregion

        #region ScreenCapture SQL
        public const String SCREENCAPTURE_ADD = "INSERT INTO screen_capture (pcid, file_name, file_date, file_time) VALUES (@pcid, @file_name, @file_date, @file_time)";
        public const String SCREENCAPTURE_UPDATE = "UPDATE screen_capture SET pcid=@pcid, file_name=@file_name, file_date=@file_date, file_time=@file_time WHERE id = @id";
        public const String SCREENCAPTURE_DELETE = "DELETE FROM screen_capture WHERE id = @id";
        public const String SCREENCAPTURE_GETLIST = "SELECT id, pcid, file_name, file_date, file_time FROM screen_capture";
        /// <summary>
        /// Filters file_date on a half-open range and drops captures whose PC row is gone.
        /// </summary>
        public const String SCREENCAPTURE_REPORT_GETLIST = "SELECT s.pcid, s.file_name, s.file_date, s.file_time, c.dept_id, c.dept_name, c.name pc_name FROM screen_capture s, computer c WHERE s.pcid = c.id AND s.file_date >= @from_date AND s.file_date < @to_date";
        #endregion

        #region ScreenCapturePC SQL
        public const String SCREENCAPTUREPC_ADD = "INSERT INTO screen_capture_pc (pcid) VALUES (@pcid)";
        public const String SCREENCAPTUREPC_UPDATE = "UPDATE screen_capture_pc SET pcid=@pcid WHERE id = @id";
        public const String SCREENCAPTUREPC_DELETE = "DELETE FROM screen_capture_pc WHERE id = @id";
        /// <summary>
        /// Returns every capture-enabled PC with its name and stored department.
        /// </summary>
        public const String SCREENCAPTUREPC_GETLIST = "SELECT s.id, s.pcid, c.dept_id, c.dept_name, c.name pc_name FROM screen_capture_pc s, computer c WHERE s.pcid = c.id";
        /// <summary>
        /// Looks up by pcid, not by row id, and returns nothing when the PC is not listed.
        /// </summary>
        public const String SCREENCAPTUREPC_FINDBYID = "SELECT id, pcid FROM screen_capture_pc WHERE pcid = @pcid";
        #endregion

        #region NetworkAccess SQL
        public const String NETWORKACCESS_ADD = "INSERT INTO network_access (pcid, src_ip, src_name, src_port, dst_ip, dst_name, dst_port, access_date) VALUES (@pcid, @src_ip, @src_name, @src_port, @dst_ip, @dst_name, @dst_port, @access_date)";
        public const String NETWORKACCESS_UPDATE = "UPDATE network_access SET pcid=@pcid, src_ip=@src_ip, src_name=@src_name, src_port=@src_port, dst_ip=@dst_ip, dst_name=@dst_name, dst_port=@dst_port, access_date=@access_date WHERE id = @id";
        public const String NETWORKACCESS_DELETE = "DELETE FROM network_access WHERE id = @id";
        public const String NETWORKACCESS_GETLIST = "SELECT id, pcid, src_ip, src_name, src_port, dst_ip, dst_name, dst_port, access_date FROM network_access";
        /// <summary>
        /// Filters access_date on a half-open range; the inner join drops events whose PC row is
        /// gone.
        /// </summary>
        public const String NETWORKACCESS_REPORT_GETLIST = "SELECT f.pcid, f.src_ip, f.src_name, f.src_port, f.dst_ip, f.dst_name, f.dst_port, f.access_date, c.dept_id, c.dept_name, c.name pc_name FROM network_access f, computer c WHERE f.pcid = c.id AND  f.access_date >= @from_date AND f.access_date < @to_date";
        #endregion

        #region SoftwareDelete
        /// <summary>
        /// The caller supplies is_read, is_delete and rdate; none of them has a default in the
        /// statement.
        /// </summary>
        public const String PCSOFTWAREDELETE_ADD = "INSERT INTO pcsoftware_delete (pcid, pcswid, is_read, is_delete, rdate) VALUES (@pcid, @pcswid, @is_read, @is_delete, @rdate)";
        /// <summary>
        /// Pages by id first, then filters rdate on a half-open range. The LEFT OUTER JOINs keep
        /// requests whose PC or software row is gone, with NULL names.
        /// </summary>
        public const String PCSOFTWAREDELETE_GETLIST = "SELECT pd.id, pd.pcid, pd.pcswid, pd.is_read, pd.is_delete, pd.rdate, c.name pcName, c.dept_id, c.dept_name deptName, p.name swName FROM (SELECT * FROM pcsoftware_delete WHERE id > @start LIMIT @limit) pd LEFT OUTER JOIN computer c ON pd.pcid = c.id LEFT OUTER JOIN pcsoftware p ON pd.pcswid = p.id WHERE pd.rdate >= @from_date AND pd.rdate < @to_date ORDER BY pd.rdate DESC";
        /// <summary>
        /// Leaves is_delete and rdate as they were.
        /// </summary>
        public const String PCSOFTWAREDELETE_UPDATE = "UPDATE pcsoftware_delete SET pcid=@pcid, pcswid=@pcswid, is_read=@is_read WHERE id = @id";
        /// <summary>
        /// Sets is_read on every request row for that pcswid.
        /// </summary>
        public const String PCSOFTWAREDELETE_UPDATEREADBYPCSWID = "UPDATE pcsoftware_delete SET is_read=@is_read WHERE pcswid = @pcswid";
        /// <summary>
        /// Only rows still at 'N' flip to 'Y', so a repeated run affects zero rows.
        /// </summary>
        public const String PCSOFTWAREDELETE_UPDATEISDELETEBYPCSWID = "UPDATE pcsoftware_delete SET is_delete='Y' WHERE pcswid = @pcswid AND is_delete = 'N'";
        public const String PCSOFTWAREDELETE_DELETE = "DELETE FROM pcsoftware_delete WHERE id=@id";
        /// <summary>
        /// Yields one row with the largest pcsoftware_delete id, NULL when the table is empty.
        /// </summary>
        public const String PCSOFTWAREDELETE_GETMAXID = "SELECT max(id) id FROM pcsoftware_delete";
        #endregion

        #region USB_Access SQL
        /// <summary>
        /// Reads only usb_access_yn from every reportsettings row.
        /// </summary>
        public const String USBACCESS_YN = "SELECT usb_access_yn FROM reportsettings";

        /// <summary>
        /// remove_date is left unset at insert; USBACCESS_UPDATE is the statement that writes it.
        /// </summary>
        public const String USBACCESS_ADD = "INSERT INTO usb_access (pcid, access_date, drive_name) VALUES (@pcid, @access_date, @drive_name)";
        public const String USBACCESS_UPDATE = "UPDATE usb_access SET pcid=@pcid, access_date=@access_date, remove_date=@remove_date, drive_name=@drive_name WHERE id = @id";
        public const String USBACCESS_DELETE = "DELETE FROM usb_access WHERE id = @id";

        /// <summary>
        /// Pages by id first, then filters access_date on a half-open range; the inner join drops
        /// rows whose PC is gone.
        /// </summary>
        public const String USBACCESS_GETLIST = "SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM usb_access WHERE id > @start limit @limit) a, computer c WHERE a.pcid = c.id AND  a.access_date >= @from_date AND a.access_date < @to_date ORDER BY a.access_date desc";
        /// <summary>
        /// Filters by date first, then pages with limit and offset, newest first.
        /// </summary>
        public const String USBACCESS_GETLIST2 = "SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM usb_access WHERE access_date >= @from_date AND access_date < @to_date) a, computer c WHERE a.pcid = c.id ORDER BY a.access_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Same as USBACCESS_GETLIST2, restricted to one PC.
        /// </summary>
        public const String USBACCESS_GETLIST_BYPC = "SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM usb_access WHERE access_date >= @from_date AND access_date < @to_date) a, computer c WHERE a.pcid = c.id AND c.id = @pcid ORDER BY a.access_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Same as USBACCESS_GETLIST2, restricted to one stored dept_id.
        /// </summary>
        public const String USBACCESS_GETLIST_BYDEPT = "SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM usb_access WHERE access_date >= @from_date AND access_date < @to_date) a, computer c WHERE a.pcid = c.id AND c.dept_id = @dept_id ORDER BY a.access_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Yields one row with the largest usb_access id, NULL when the table is empty.
        /// </summary>
        public const String USBACCESS_GETMAXID = "SELECT max(id) id FROM usb_access";
        #endregion

        #region ProcessKey SQL
        public const String PROCESSKEY_ADD = "INSERT INTO process_key (manufacturer, name) VALUES (@manufacturer, @name)";
        public const String PROCESSKEY_UPDATE = "UPDATE process_key SET manufacturer=@manufacturer, name=@name WHERE id = @id";
        public const String PROCESSKEY_DELETE = "DELETE FROM process_key  WHERE id = @id";
        public const String PROCESSKEY_GETLIST = "SELECT id, manufacturer, name FROM process_key";
        /// <summary>
        /// Finds a key by manufacturer and name; an empty result means no such key is stored yet.
        /// </summary>
        public const String PROCESSKEY_GETONE = "SELECT id, manufacturer, name FROM process_key WHERE manufacturer=@manufacturer AND name=@name";
        #endregion

        #region ProhibitedFile
        public const String PROHIBITEDFILE_ADD = "INSERT INTO prohibited_file (product_name, file_name, company_name, version, copyright, trademark, size, create_date) VALUES (@product_name, @file_name, @company_name, @version, @copyright, @trademark, @size, @create_date)";
        /// <summary>
        /// Rewrites every column by id, create_date included.
        /// </summary>
        public const String PROHIBITEDFILE_UPDATE = "UPDATE prohibited_file SET product_name=@product_name, file_name=@file_name, company_name=@company_name, version=@version, copyright=@copyright, trademark=@trademark, size=@size, create_date=@create_date WHERE id = @id";
        public const String PROHIBITEDFILE_DELETE = "DELETE FROM prohibited_file WHERE id = @id";
        public const String PROHIBITEDFILE_GETLIST = "SELECT id, product_name, file_name, company_name, version, copyright, trademark, size, create_date FROM prohibited_file";
        /// <summary>
        /// Matches by file name with no PC restriction.
        /// </summary>
        public const String PROHIBITEDFILE_GETBYFILENAME = "SELECT id, product_name, file_name, company_name, version, copyright, trademark, size, create_date FROM prohibited_file WHERE file_name=@file_name";
        public const String PROHIBITEDFILE_GETBYFILENAMEANDPC = "SELECT pf.id, pf.product_name, pf.file_name, pf.company_name, pf.version, pf.copyright, pf.trademark, pf.size, pf.create_date FROM prohibited_file pf, prohibited_file_pc pfpc WHERE pf.file_name=@file_name AND pf.id = pfpc.prohibited_file_id AND  pfpc.pc_id = @pc_id";
        #endregion

        #region FilterdSoftwares SQL
        public const String FILTERDSOFTWARES_ADD = "INSERT INTO filterd_softwares (manufacturer, software) VALUES (@manufacturer, @software)";
        public const String FILTERDSOFTWARES_UPDATE = "UPDATE filterd_softwares SET manufacturer=@manufacturer, software=@software WHERE id = @id";
        public const String FILTERDSOFTWARES_DELETE = "DELETE FROM filterd_softwares WHERE id = @id";
        /// <summary>
        /// Empties the table but does not reset its id counter; FILTERDSOFTWARES_RESETID does that.
        /// </summary>
        public const String FILTERDSOFTWARES_DELETEALL = "DELETE FROM filterd_softwares";
        public const String FILTERDSOFTWARES_GETLIST = "SELECT id, manufacturer, software FROM filterd_softwares";
        /// <summary>
        /// On an empty table, as after FILTERDSOFTWARES_DELETEALL, the next insert gets id 1. If
        /// rows remain, MySQL will not set the counter below the current maximum id plus one.
        /// </summary>
        public const String FILTERDSOFTWARES_RESETID = "ALTER TABLE filterd_softwares AUTO_INCREMENT = 1";
        #endregion

        #region Remote Request SQL
        /// <summary>
        /// Stores the payload in request_data along with its size and the sender's name and ip.
        /// </summary>
        public const String REMOTEREQUEST_ADD = "INSERT INTO remote_request (name, ip, request_size, create_date, request_data) VALUES (@name, @ip, @request_size, @create_date, @request_data)";
        public const String REMOTEREQUEST_UPDATE = "UPDATE remote_request SET name=@name, ip=@ip, request_data=@request_data, request_size=@request_size, create_date=@create_date WHERE id = @id";
        public const String REMOTEREQUEST_DELETE = "DELETE FROM remote_request WHERE id = @id";
        /// <summary>
        /// Removes every stored request from one ip.
        /// </summary>
        public const String REMOTEREQUEST_DELETE_BYIP = "DELETE FROM remote_request WHERE ip = @ip";
        /// <summary>
        /// Returns at most one row: the newest request from the ip by create_date.
        /// </summary>
        public const String REMOTEREQUEST_GETREQUEST = "SELECT id, name, ip, request_size, create_date, request_data FROM remote_request WHERE ip=@ip ORDER BY create_date DESC LIMIT 1";
        #endregion

        #region ProhibitedFilePc
        public const String PROHIBITEDFILEPC_ADD = "INSERT INTO prohibited_file_pc (pc_id, prohibited_file_id) VALUES (@pc_id, @prohibited_file_id)";
        public const String PROHIBITEDFILEPC_UPDATE = "UPDATE prohibited_file_pc SET pc_id=@pc_id, prohibited_file_id=@prohibited_file_id WHERE id = @id";
        public const String PROHIBITEDFILEPC_DELETE = "DELETE FROM prohibited_file_pc WHERE id = @id";
        /// <summary>
        /// Unlinks every PC from one prohibited file.
        /// </summary>
        public const String PROHIBITEDFILEPC_DELETE_BYPROHIBITEDFILE = "DELETE FROM prohibited_file_pc WHERE prohibited_file_id = @prohibited_file_id";
        /// <summary>
        /// Returns the PCs linked to one file, with the department name read through a LEFT JOIN
        /// (NULL when none matches), sorted by id.
        /// </summary>
        public const String PROHIBITEDFILEPC_GETLIST_BYPROHIBITEDFILE = "SELECT c.id id, c.name name, c.ip ip, c.dept_id dept_id, d.name dept_name FROM computer c LEFT JOIN department d ON c.dept_id = d.id WHERE c.id IN (SELECT pc_id FROM prohibited_file_pc WHERE prohibited_file_id = @prohibited_file_id) ORDER BY c.id";
        #endregion

        #region PC Resource SQL
        /// <summary>
        /// Inserts only when no computer of that name exists: SELECT ... FROM dual WHERE NOT EXISTS
        /// yields one row or none, so a duplicate name inserts nothing and reports zero affected
        /// rows. The id comes from MySQL uuid() rather than a parameter. A row stored with
        /// sam_install_yn 'N' is what COMPUTER_PCNAME_EXIST_UPDATE later claims by name.
        /// </summary>
        public const String PCRESOURCE_ADD = @"
            INSERT INTO computer(id, pid, name, origin_name, ip, mac, create_date, sam_install_yn, device_type, purchase_date, place, pc_off_reason, note) 
            SELECT uuid(), @pid, @pcName, @orignPcName, @ip, @macAddress, NOW(), @samInstallYn, @deviceType, @purchaseDate, @place, @pcOffReason, @note FROM dual
            WHERE NOT EXISTS (
                SELECT * FROM computer WHERE name = @pcName 
            );";

        /// <summary>
        /// Lists every computer, installed or not. IFNULL turns NULL text fields into '', and IF
        /// maps sam_install_yn 'Y' to the first label and anything else, NULL included, to the
        /// second. Y picks each PC's pc_use row with the greatest id; the LEFT OUTER JOIN gives
        /// NULL times for PCs never logged.
        /// </summary>
        public const String PCRESOURCE_LIST = @"
            SELECT C.id AS cid, C.pid, C.name AS pc_name, IFNULL(C.dept_name, '') AS dept_name, C.ip, IFNULL(C.mac, '') AS mac, IF(C.sam_install_yn = 'Y', '설치', '미설치') AS sam_install, IFNULL(C.device_type, '') AS device_type, 
	            IFNULL(C.purchase_date, '') AS purchase_date, IFNULL(C.place, '') AS place, IFNULL(C.pc_off_reason, '') AS pc_off_reason, IFNULL(C.note, '') AS note, Y.on_time, Y.off_time  
            FROM computer C LEFT OUTER JOIN (
	            SELECT P.id, P.pcid, P.on_time, P.off_time
	            FROM pc_use P INNER JOIN (
		            SELECT MAX(id) as id FROM pc_use GROUP BY pcid
	            ) X ON P.id = X.id 
                WHERE P.pcid IS NOT NULL 
            ) Y ON C.id = Y.pcid
            ORDER BY C.id ASC;";

        public const String PCRESOURCE_UPDATE = @"
            UPDATE computer 
            SET name = @pcName,
                ip = @ip,
                mac = @macAddress,
                device_type = @deviceType,
                purchase_date = @purchaseDate,
                place = @place,
                pc_off_reason = @pcOffReason,
                note = @note,
                modify_date = NOW()
            WHERE id = @cid;";

        /// <summary>
        /// Deletes only when sam_install_yn is 'N', so for an installed PC the statement affects
        /// zero rows.
        /// </summary>
        public const String PCRESOURCE_DELETE = "DELETE FROM computer WHERE id = @cid AND sam_install_yn = 'N';";

        #endregion
    }
}
