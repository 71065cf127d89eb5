/*
 * Holds the SQL statements of the library as public string constants, grouped by table: users,
 * computers and their hardware, the software catalogue and its installs, scanned pc software,
 * processes and block rules, departments, messages, single-row settings tables, and activity logs
 * for files, USB devices, networks and print jobs. Statements take their inputs as @-named
 * parameters, so a caller binds values by those names instead of splicing text in. Many tables
 * come as a set: an insert, an update by id, a delete by id and one or more selects. Report
 * queries page in one of two ways. Some read ids above @start up to @limit rows and then filter by
 * date. Others filter first and then apply LIMIT @limit offset @start. Joins to computer and
 * department add names, and whether a join is inner or left decides whether rows of deleted pcs or
 * departments still show.
 */
using System;
using System.Linq;

namespace SAMLibrary32
{
    /// <summary>
    /// All fields are public const strings, and C# copies const values into every assembly that
    /// reads them at the time that assembly is compiled. An edit to a statement here therefore
    /// reaches another assembly only after it is rebuilt. The @ parameter names are part of each
    /// constant's contract: if one is renamed here but the caller's binding code is not changed,
    /// the parameter stays unset.
    /// </summary>
    public class Query
    {
        /// <summary>
        /// The class has only constants, so a caller reads them as Query.NAME and never needs an
        /// instance. The empty constructor only keeps creating one possible.
        /// </summary>
        public Query()
        {
        }

        #region USER

        /// <summary>
        /// The caller binds id and both dates, since nothing in this statement generates them. pwd
        /// is stored exactly as bound, and USER_SELECT_ID returns that same stored value, so any
        /// later comparison must use the same form the caller wrote here.
        /// </summary>
        public const string USER_ADD = @"INSERT INTO user (id, pwd, create_date, modify_date) VALUES (@id, @pwd, @create_date, @modify_date)";

        /// <summary>
        /// Only pwd and modify_date change. Since id is the match key, a user cannot be renamed
        /// with this statement, and create_date keeps its insert-time value. An unknown id updates
        /// zero rows instead of failing, so a caller that needs to know must check the affected row
        /// count.
        /// </summary>
        public const string USER_UPDATE = @"UPDATE user SET pwd=@pwd, modify_date=@modify_date WHERE id=@id";
        
        /// <summary>
        /// The spaces around the statement do not change it. An unknown id returns no row at all,
        /// so a caller reading the first row has to handle the empty result before touching pwd.
        /// </summary>
        public const string USER_SELECT_ID = @" SELECT id, pwd FROM user WHERE id = @id "; 
        
        #endregion
        #region COMPUTER

        /// <summary>
        /// exam_status and exam_date come from the copies kept on computer itself, which
        /// COMPUTER_UPDATE_STATUS and COMPUTER_UPDATE write, not from exam_request_pc as in the
        /// SELECTALL lists. An unknown id returns no row.
        /// </summary>
        public const string COMPUTER_SELECT = @"SELECT id, pid, name, status, ip, dept_id, dept_name, exam_status, exam_date, assign, is_control, is_admin, cpu, memory, os, graphic, c_version, s_version, mac, create_date, modify_date FROM computer WHERE id=@id";

        /// <summary>
        /// Same columns in the same order as COMPUTER_SELECT, with use_usb_access added last, so
        /// code that reads the first twenty-one columns by position works on either result.
        /// </summary>
        public const string COMPUTER_SELECT_FOR_SERVICE = @"SELECT id, pid, name, status, ip, dept_id, dept_name, exam_status, exam_date, assign, is_control, is_admin, cpu, memory, os, graphic, c_version, s_version, mac, create_date, modify_date, use_usb_access FROM computer WHERE id=@id";

        /// <summary>
        /// The derived table e keeps, for each pcid, the exam_request_pc row whose create_date
        /// equals that pc's latest create_date. If two rows tie on that date, both are kept and the
        /// computer appears twice. A computer with no exam row still appears, with exam_status and
        /// exam_date null.
        /// </summary>
        public const string COMPUTER_SELECTALL = @"SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, e.create_date exam_date, c.assign, c.is_control, c.is_admin, c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date FROM computer c LEFT OUTER JOIN (SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date from exam_request_pc p, (SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid) x WHERE x.pcid = p.pcid AND x.max_date = p.create_date) e ON c.id = e.pcid";

        /// <summary>
        /// The pc_use subquery keeps each pc's row with that pc's latest on_time.
        /// </summary>
        public const string COMPUTER_SELECTALL2 = @"SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, e.create_date exam_date, c.assign, c.is_control, c.is_admin, c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date, t.off_time, t.on_time FROM computer c LEFT OUTER JOIN (SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date from exam_request_pc p, (SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid) x WHERE x.pcid = p.pcid AND x.max_date = p.create_date) e ON c.id = e.pcid LEFT OUTER JOIN (SELECT pcid, on_time, off_time FROM pc_use WHERE (pcid, on_time) in (SELECT pcid, max(on_time) FROM pc_use GROUP BY pcid)) t ON t.pcid = c.id";

        /// <summary>
        /// This version takes exam_date from computer, not from the exam row, and the string ends
        /// with a semicolon. A caller that appends text after it, such as a WHERE or ORDER BY,
        /// builds a second statement.
        /// </summary>
        public const string COMPUTER_SELECTALL3 = @"SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, c.exam_date, c.assign, c.is_control, c.is_admin, c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date FROM computer c LEFT OUTER JOIN (SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date from exam_request_pc p, (SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid) x WHERE x.pcid = p.pcid AND x.max_date = p.create_date) e ON c.id = e.pcid;";
        /// <summary>
        /// This query picks the latest exam row and the latest pc_use row by MAX(id), not by date.
        /// That gives exactly one row per pcid, so a computer appears at most once. The department
        /// name comes from a join, so it follows renames in department rather than the copy stored
        /// in computer.dept_name.
        /// </summary>
        public const string COMPUTER_SELECTALL4 = @"
SELECT
    c.id,
    c.pid,
    c.name,
    c.dept_id,
    d.name dept_name,
    c.status,
    c.ip,
    e.status exam_status,
    c.exam_date,
    c.assign,
    c.is_control,
    c.is_admin,
    c.cpu,
    c.memory,
    c.os,
    c.graphic,
    c.c_version,
    c.s_version,
    c.mac,
    c.create_date,
    c.modify_date,
    t.off_time,
    t.on_time
FROM
    computer c
        LEFT OUTER JOIN
    department d ON c.dept_id = d.id
        LEFT OUTER JOIN
    (SELECT 
        p.id, p.exam_request_id, p.pcid, p.status, p.create_date
    FROM
        exam_request_pc p,
        (SELECT 
        MAX(id) max_id, pcid
    FROM
        exam_request_pc
    GROUP BY pcid) x
    WHERE
        x.pcid = p.pcid AND x.max_id = p.id) e ON c.id = e.pcid
        LEFT OUTER JOIN
    (SELECT 
        pcid, on_time, off_time
    FROM
        pc_use pu,
        (SELECT 
        max(id) id
    FROM
        pc_use
    GROUP BY pcid) mpu
    WHERE
        pu.id = mpu.id) t ON t.pcid = c.id
";

        /// <summary>
        /// The dept_id filter runs inside the derived table c, before the joins. Only that
        /// department's computers are joined against the full latest-exam table.
        /// </summary>
        public const string COMPUTER_SELECT_BYDEPT = @"SELECT c.id, c.pid, c.name, c.dept_id, c.dept_name, c.status, c.ip, e.status exam_status, e.create_date exam_date, c.assign, c.is_control, c.is_admin, c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date FROM (SELECT * FROM computer WHERE dept_id = @dept_id) c LEFT OUTER JOIN (SELECT p.id, p.exam_request_id, p.pcid, p.status, p.create_date from exam_request_pc p, (SELECT MAX(create_date) max_date, pcid FROM exam_request_pc GROUP BY pcid) x WHERE x.pcid = p.pcid AND x.max_date = p.create_date) e ON c.id = e.pcid";
        
        /// <summary>
        /// This insert sets use_usb_access and origin_name, but the select queries above do not
        /// read them. Only COMPUTER_SELECT_FOR_SERVICE returns use_usb_access.
        /// </summary>
        public const string COMPUTER_ADD = @"
            INSERT INTO 
                computer (
                    id, 
                    pid, 
                    name, 
                    origin_name,
                    status, 
                    ip, 
                    exam_status, 
                    exam_date, 
                    assign, 
                    is_control, 
                    is_admin, 
                    cpu, 
                    memory, 
                    os, 
                    graphic, 
                    c_version,
                    s_version,
                    mac, 
                    create_date, 
                    modify_date,
                    use_usb_access
                ) 
                VALUES (
                    @id, 
                    @pid, 
                    @name, 
                    @origin_name,
                    @status, 
                    @ip, 
                    @exam_status, 
                    @exam_date, 
                    @assign, 
                    @is_control, 
                    @is_admin, 
                    @cpu, 
                    @memory, 
                    @os, 
                    @graphic, 
                    @c_version,
                    @s_version,
                    @mac, 
                    @create_date, 
                    @modify_date,
                    @use_usb_access
                )";

        /// <summary>
        /// c_version, s_version and create_date are left out of SET, so this update never changes
        /// them. Versions change only through COMPUTER_UPDATE_CVERSION and
        /// COMPUTER_UPDATE_SVERSION, or through COMPUTER_PCNAME_EXIST_UPDATE.
        /// </summary>
        public const string COMPUTER_UPDATE = @"UPDATE 
                                                    computer 
                                                SET 
                                                    pid=@pid, 
                                                    name=@name, 
                                                    origin_name=@origin_name,
                                                    status=@status, 
                                                    ip=@ip, 
                                                    exam_status=@exam_status, 
                                                    exam_date=@exam_date, 
                                                    assign=@assign, 
                                                    is_control=@is_control, 
                                                    is_admin=@is_admin, 
                                                    cpu=@cpu, 
                                                    memory=@memory, 
                                                    os=@os, 
                                                    graphic=@graphic,
                                                    mac=@mac, 
                                                    modify_date=@modify_date,
                                                    use_usb_access=@use_usb_access 
                                                WHERE id = @id";

        /// <summary>
        /// Only the computer row is named here. Rows in hardware, software_mapping and
        /// process_block that carry the same pcid have their own pcid-keyed deletes. Queries that
        /// inner-join computer stop showing any rows left for the deleted id, while left-join
        /// queries show them with null pc fields.
        /// </summary>
        public const string COMPUTER_DELETE = @"DELETE FROM computer WHERE id=@id";

        /// <summary>
        /// COUNT(*) together with the bare column id returns exactly one row even when no computer
        /// matches. In that case count is 0 and id is null, so a caller must check count before
        /// using id.
        /// </summary>
        public const string COMPUTER_EXIST = @"SELECT COUNT(*) as count, id FROM computer WHERE id=@id";

        /// <summary>
        /// Counts only rows still marked sam_install_yn = 'N' under that name. This is the check
        /// that goes with COMPUTER_PCNAME_EXIST_UPDATE.
        /// </summary>
        public const string COMPUTER_PCNAME_EXIST = @"SELECT COUNT(id) as count FROM computer WHERE name = @name AND sam_install_yn = 'N';";

        public const string COMPUTER_PCNAME_EXIST_UPDATE = @"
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
        /// DISTINCT on the name means computers sharing a name are listed once.
        /// </summary>
        public const string COMPUTER_SELECT_DISTINCT_REQUESTTYPE = @"select distinct c.name name from computer c, software_install i where c.id = i.pcid AND i.type = 'R' ORDER BY c.name";

        /// <summary>
        /// LEFT JOIN keeps computers whose dept_id matches no department, with null dept_id and
        /// dept_name. The _BYDEPT variant on the next constant uses an inner join and drops them.
        /// </summary>
        public const string COMPUTER_SELECT_DEPT = @"SELECT c.id id, c.name name, c.ip ip, d.id dept_id, d.name dept_name FROM computer c LEFT JOIN department d ON c.dept_id = d.id ORDER BY c.id";

        public const string COMPUTER_SELECT_DEPT_BYDEPT = @"SELECT c.id id, c.name name, c.ip ip, d.id dept_id, d.name dept_name FROM computer c, department d WHERE c.dept_id = d.id AND c.dept_id=@dept_id ORDER BY c.id";

        /// <summary>
        /// computer keeps its own copy of dept_name, and many selects such as COMPUTER_SELECTALL
        /// read that copy. A department rename therefore reaches those lists only after this update
        /// runs for each computer in the department.
        /// </summary>
        public const string COMPUTER_UPDATE_DEPTINFO = @"UPDATE computer SET dept_id=@dept_id, dept_name=@dept_name WHERE id=@id"; 

        /// <summary>
        /// Sets dept_id to 0 and dept_name to an empty string for every computer in that
        /// department. A caller would use this before deleting the department, so no computer is
        /// left pointing at it.
        /// </summary>
        public const string COMPUTER_UPDATE_CLEAR_DEPTINFO_ALL  = @"UPDATE computer SET dept_id=0, dept_name='' WHERE dept_id=@dept_id";

        /// <summary>
        /// Clears the department of a single computer. Afterwards the pc drops out of queries that
        /// inner-join department on dept_id, unless a department with id 0 exists. LEFT JOIN
        /// queries keep it, with a null department name.
        /// </summary>
        public const string COMPUTER_UPDATE_CLEAR_DEPTINFO = @"UPDATE computer SET dept_id=0, dept_name='' WHERE id=@id";

        /// <summary>
        /// type 'A' and status 'A' together pick assignments that are still active. The
        /// _ASSIGNSTATUS variants drop the type test and also return request rows with status 'A'.
        /// </summary>
        public const string COMPUTER_SELECT_BYSOFTWARE_ASSIGNTYPE = @"SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.type= 'A' AND i.status = 'A' AND i.swid=@swid";

        /// <summary>
        /// Any install type counts as long as status is 'A'. i_id is the software_install row id,
        /// and a pc with two matching rows for the same swid appears twice, once per i_id.
        /// </summary>
        public const string COMPUTER_SELECT_BYSOFTWARE_ASSIGNSTATUS = @"SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.status = 'A' AND i.swid=@swid";

        /// <summary>
        /// The department test reads c.dept_id directly, with no join to department, so it still
        /// matches computers whose department row is gone.
        /// </summary>
        public const string COMPUTER_SELECT_BYSOFTWARE_BYDEPT_ASSIGNTYPE = @"SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.type= 'A' AND i.status = 'A' AND i.swid=@swid AND c.dept_id=@dept_id";

        /// <summary>
        /// Department form of the status-only match. It also filters on c.dept_id without a
        /// department join, and it repeats a pc once per matching software_install row.
        /// </summary>
        public const string COMPUTER_SELECT_BYSOFTWARE_BYDEPT_ASSIGNSTATUS = @"SELECT c.id id, c.name name, c.dept_id dept_id, c.dept_name dept_name, i.id i_id FROM computer c, software_install i WHERE i.pcid = c.id AND i.status = 'A' AND i.swid=@swid AND c.dept_id=@dept_id";

        /// <summary>
        /// Reads computer alone, with no WHERE and no ORDER BY, so every computer row comes back in
        /// whatever order the server picks. dept_name is the stored copy, not a joined name.
        /// </summary>
        public const string COMPUTER_SELECT_ASSIGNTYPE = @"SELECT c.id id, c.name name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name FROM computer c";

        public const string COMPUTER_SELECT_BYDEPT_ASSIGNTYPE = @"SELECT c.id id, c.name name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name FROM computer c WHERE c.dept_id=@dept_id";

        /// <summary>
        /// Writes only c_version and leaves modify_date and the other columns as they were. An
        /// unknown id changes nothing.
        /// </summary>
        public const string COMPUTER_UPDATE_CVERSION = @"UPDATE computer SET c_version=@c_version WHERE id=@id"; 

        /// <summary>
        /// Same shape as the c_version update, but touches only s_version.
        /// </summary>
        public const string COMPUTER_UPDATE_SVERSION = @"UPDATE computer SET s_version=@s_version WHERE id=@id"; 

        /// <summary>
        /// These copies on computer are what COMPUTER_SELECT and PCFORMESSAGE_GETPCLIST show as
        /// exam_status and exam_date, and what COMPUTER_SELECTALL3 and 4 show as exam_date. Every
        /// COMPUTER_SELECTALL variant and COMPUTER_SELECT_BYDEPT take exam_status from the latest
        /// exam_request_pc row instead, so a status written here does not change that column in
        /// those lists.
        /// </summary>
        public const string COMPUTER_UPDATE_STATUS = @"UPDATE computer SET exam_status=@exam_status, exam_date=@exam_date WHERE id=@id";

        /// <summary>
        /// Same as COMPUTER_UPDATE_STATUS, but it also moves modify_date.
        /// </summary>
        public const string COMPUTER_UPDATE_STATUS_MODIFYDATE = @"UPDATE computer SET exam_status=@exam_status, exam_date=@exam_date, modify_date=@modify_date WHERE id=@id";

        /// <summary>
        /// Only name changes, and origin_name keeps its value. COMPUTER_PCNAME_EXIST and
        /// COMPUTER_PCNAME_EXIST_UPDATE find rows by name, so a rename changes which row those
        /// statements match.
        /// </summary>
        public const string COMPUTER_UPDATE_NAME = @"UPDATE computer SET name=@name WHERE id=@id";

        /// <summary>
        /// status here is the pc's own status column. It is separate from exam_status, which
        /// COMPUTER_UPDATE_STATUS writes.
        /// </summary>
        public const string COMPUTER_UPDATE_CLIENT_STATUS  = @"UPDATE computer SET status=@status WHERE id=@id";

        /// <summary>
        /// The stored value is what COMPUTER_GET_USEUSBACCESS returns and what
        /// COMPUTER_SELECT_BYUSEUSBACCESS filters on. modify_date is not touched.
        /// </summary>
        public const string COMPUTER_UPDATE_USEUSBACCESS = @"UPDATE computer SET use_usb_access=@use_usb_access WHERE id=@id";

        /// <summary>
        /// Lists the id and ip of each pc a message is addressed to through pc_for_message. The
        /// inner join drops recipients whose computer row is gone, and a pc with two pc_for_message
        /// rows for the message appears twice.
        /// </summary>
        public const string COMPUTER_FINDIPLIST = @"
                select 
                    c.id, c.ip 
                from 
                    computer c,
                    pc_for_message p
                WHERE 
                    c.id = p.pcid and
                    p.message_id = @message_id";

        /// <summary>
        /// An unknown id returns no row, and a caller has to tell that case apart from a row whose
        /// use_usb_access is null.
        /// </summary>
        public const string COMPUTER_GET_USEUSBACCESS = @"SELECT use_usb_access FROM computer WHERE id=@id";

        public const string COMPUTER_SELECT_BYUSEUSBACCESS = @"SELECT 
                                                                    c.id id, c.name name, c.ip ip, c.dept_id dept_id, d.name dept_name 
                                                                FROM 
                                                                    computer c 
                                                                LEFT JOIN 
                                                                    department d ON c.dept_id = d.id 
                                                                WHERE 
                                                                    c.use_usb_access = @use_usb_access
                                                                ORDER BY c.id";

        #region HARDWARE

        /// <summary>
        /// No ORDER BY, so the server decides row order. HARDWARE_SELECTBYPCID is the form sorted
        /// by id.
        /// </summary>
        public const string HARDWARE_SELECTALL = @"SELECT id, pcid, type, name, manufacturer, speed, capacity, sn, create_date, modify_date FROM hardware";

        /// <summary>
        /// Returns the pc's rows sorted by id, and none when the pc has no hardware rows.
        /// </summary>
        public const string HARDWARE_SELECTBYPCID = @"SELECT id, pcid, type, name, manufacturer, speed, capacity, sn, create_date, modify_date from hardware WHERE pcid=@pcid ORDER BY id";

        /// <summary>
        /// The caller binds id, pcid and both dates, since nothing here generates them.
        /// </summary>
        public const string HARDWARE_ADD = @"INSERT INTO hardware (id, pcid, type, name, manufacturer, speed, capacity, sn, create_date, modify_date) VALUES (@id, @pcid, @type, @name, @manufacturer, @speed, @capacity, @sn, @create_date, @modify_date)";

        /// <summary>
        /// create_date is not in SET, so this update keeps its stored value.
        /// </summary>
        public const string HARDWARE_UPDATE = @"UPDATE hardware SET pcid=@pcid, type=@type, name=@name, manufacturer=@manufacturer, speed=@speed, capacity=@capacity, sn=@sn, modify_date=@modify_date WHERE id = @id";

        /// <summary>
        /// Removes one hardware row by its own id. Other rows of the same pc stay.
        /// </summary>
        public const string HARDWARE_DELETE = @"DELETE FROM hardware WHERE id=@id";

        /// <summary>
        /// Deletes every hardware row of a computer. A caller would run this before adding a fresh
        /// hardware list for that pc.
        /// </summary>
        public const string HARDWARE_DELETEBYPCID = @"DELETE FROM hardware WHERE pcid=@pcid";

        #endregion
        #endregion
        #region SOFTWARE


        /// <summary>
        /// SOFTWARE_SELECT_BYID and SOFTWARE_SELECT_BYMANUFACTURER use the same column list in the
        /// same order, so one row reader can map all three results. The unqualified id in ORDER BY
        /// resolves to s.id, since software is the only table in the FROM.
        /// </summary>
        public const string SOFTWARE_SELECTALL = @"SELECT 
                                                        s.id, 
                                                        s.type, 
                                                        s.manufacturer, 
                                                        s.name, 
                                                        s.version, 
                                                        s.unit, 
                                                        s.purchase_num, 
                                                        s.period, 
                                                        s.sn, 
                                                        s.purchase_date, 
                                                        s.price, 
                                                        s.renew_date, 
                                                        s.install_num, 
                                                        s.exceed_num, 
                                                        s.lost_num, 
                                                        s.install_file, 
                                                        s.note, 
                                                        s.create_date, 
                                                        s.modify_date,
                                                        s.unit2,
                                                        s.url,
                                                        s.url_id,
                                                        s.url_pw
                                                    FROM
                                                        software s ORDER by id";

        /// <summary>
        /// MySQL matches column names without regard to case, so MANUFACTURER is the manufacturer
        /// column. The test is equality, so binding an empty string returns software with an empty
        /// manufacturer, not all software.
        /// </summary>
        public const string SOFTWARE_SELECT_BYMANUFACTURER = @"SELECT 
                                                                    s.id, 
                                                                    s.type, 
                                                                    s.manufacturer, 
                                                                    s.name, 
                                                                    s.version, 
                                                                    s.unit, 
                                                                    s.purchase_num, 
                                                                    s.period, 
                                                                    s.sn, 
                                                                    s.purchase_date, 
                                                                    s.price, 
                                                                    s.renew_date, 
                                                                    s.install_num, 
                                                                    s.exceed_num, 
                                                                    s.lost_num, 
                                                                    s.install_file, 
                                                                    s.note, 
                                                                    s.create_date, 
                                                                    s.modify_date,
                                                                    s.unit2,
                                                                    s.url,
                                                                    s.url_id,
                                                                    s.url_pw
                                                                FROM 
                                                                    software s WHERE s.MANUFACTURER=@manufacturer ORDER by id";

        public const string SOFTWARE_SELECT_BYPCID = @"
                                            SELECT 
                                                s.id, 
                                                s.type, 
                                                s.manufacturer, 

                                                s.name, 
                                                s.version, 
                                                s.unit,
                                                i.status,  
                                                s.purchase_num, 
                                                s.period, 
                                                s.sn, 
                                                s.purchase_date, 
                                                s.price, 
                                                s.renew_date, 
                                                s.install_num, 
                                                s.exceed_num, 
                                                s.lost_num, 
                                                s.install_file, 
                                                s.note, 
                                                s.create_date, 
                                                s.modify_date,
                                                s.unit2,
                                                s.url,
                                                s.url_id,
                                                s.url_pw
                                             FROM 
                                                software s 
                                             LEFT JOIN (
                                                    SELECT 
                                                        a.id, 
                                                        a.pcid, 
                                                        a.swid, 
                                                        a.request, 
                                                        a.response, 
                                                        a.status, 
                                                        a.request_date, 
                                                        a.response_date 
                                                    FROM 
                                                        software_install a, 
                                                        (SELECT 
                                                        pcid, swid, MAX(request_date) rdate 
                                                        FROM 
                                                        software_install 
                                                        GROUP BY 
                                                        pcid, swid) b 
                                                    WHERE 
                                                        a.pcid = b.pcid AND a.swid = b.swid AND a.request_date = b.rdate AND a.pcid=@pcid 
                                                    ) i ON s.id = i.swid
                                            ORDER BY 
                                                s.id";

        /// <summary>
        /// Same columns as SOFTWARE_SELECTALL, without the table prefix. An unknown id returns no
        /// row.
        /// </summary>
        public const string SOFTWARE_SELECT_BYID = @"SELECT id, type, manufacturer, name, version, unit, purchase_num, period, sn, purchase_date, price, renew_date, install_num, exceed_num, lost_num, install_file, note, create_date, modify_date, unit2, url, url_id, url_pw FROM software WHERE id = @id";

        /// <summary>
        /// Inserts status although the select queries do not return it. The value is written only
        /// through this insert and SOFTWARE_UPDATE.
        /// </summary>
        public const string SOFTWARE_ADD = @"INSERT INTO software (id, type, manufacturer, name, version, unit, status, purchase_num, period, sn, purchase_date, price, renew_date, install_num, exceed_num, lost_num, install_file, note, create_date, modify_date, unit2, url, url_id, url_pw) VALUES (@id, @type, @manufacturer, @name, @version, @unit, @status, @purchase_num, @period, @sn, @purchase_date, @price, @renew_date, @install_num, @exceed_num, @lost_num, @install_file, @note, @create_date, @modify_date, @unit2, @url, @url_id, @url_pw)";

        /// <summary>
        /// create_date is not in SET, so it keeps its value. The three counters are in SET, so an
        /// update built from an older copy of the row writes the old install_num, exceed_num and
        /// lost_num over any values SOFTWARE_UPDATE_NUM stored since.
        /// </summary>
        public const string SOFTWARE_UPDATE = @"UPDATE software SET type=@type, manufacturer=@manufacturer, name=@name, version=@version, unit=@unit, status=@status, purchase_num=@purchase_num, period=@period, sn=@sn, purchase_date=@purchase_date, price=@price, renew_date=@renew_date, install_num=@install_num, exceed_num=@exceed_num, lost_num=@lost_num, install_file=@install_file, note=@note, modify_date=@modify_date, unit2=@unit2, url=@url, url_id=@url_id, url_pw=@url_pw WHERE id = @id";

        /// <summary>
        /// Only the three counters change. A caller must compute install_num, exceed_num and
        /// lost_num itself before calling this.
        /// </summary>
        public const string SOFTWARE_UPDATE_NUM = @"UPDATE software SET install_num=@install_num, exceed_num=@exceed_num, lost_num=@lost_num WHERE id = @id";

        /// <summary>
        /// Only the software row is removed. Its license, software_mapping and mysoftware_mapping
        /// rows are keyed by swid or myswid and have their own deletes: LICENSE_DELETEBYSWID,
        /// SOFTWAREMAPPING_DELETE_BYSWID and MYSOFTWAREMAPPING_DELETE_BYMYSWID.
        /// </summary>
        public const string SOFTWARE_DELETE = @"DELETE FROM software WHERE id=@id";

        /// <summary>
        /// Names of software that has at least one install row of type 'R'. DISTINCT works on the
        /// name, so two catalogue entries with the same name appear once.
        /// </summary>
        public const string SOFTWARE_SELECT_DISTINCT_REQUESTTYPE = @"select distinct s.name name from software s, software_install i where s.id = i.swid AND i.type = 'R' ORDER BY s.name";

        /// <summary>
        /// The &lt;&gt; '' test drops empty manufacturers. A null manufacturer fails the comparison
        /// too, so neither appears in the list.
        /// </summary>
        public const string SOFTWARE_DISTINCTMANUFACTURER = @"SELECT DISTINCT manufacturer FROM software WHERE manufacturer<>'' ORDER BY manufacturer";

        /// <summary>
        /// Joins each active type 'A' assignment on the pc to its software row. i_id is the
        /// software_install id, which SOFTWARE_INSTALL_UPDATE_STATUS and SOFTWARE_INSTALL_DELETE
        /// take. A software with two such rows on the pc appears twice.
        /// </summary>
        public const string SOFTWARE_SELECT_BYCOMPUTER_ASSIGNTYPE = @"SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version version, s.purchase_num purchase_num, s.install_num install_num, s.exceed_num exceed_num, s.lost_num lost_num, i.id i_id, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.type= 'A' AND i.status = 'A' AND i.pcid=@pcid";

        /// <summary>
        /// Drops the type test, so request rows with status 'A' are listed next to assignments for
        /// the same pc.
        /// </summary>
        public const string SOFTWARE_SELECT_BYCOMPUTER_ASSIGNSTATUS = @"SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version version, s.purchase_num purchase_num, s.install_num install_num, s.exceed_num exceed_num, s.lost_num lost_num, i.id i_id, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.status = 'A' AND i.pcid=@pcid";

        /// <summary>
        /// version appears twice in the select list, once as s.version and once unqualified. Since
        /// only software has that column here, both give the same value, and readers that look up
        /// columns by name see the first one.
        /// </summary>
        public const string SOFTWARE_SELECT_BYCOMPUTER_BYMENUFACTURER_ASSIGNTYPE = @"SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version, i.id i_id, version, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.type= 'A' AND i.status = 'A' AND i.pcid=@pcid AND s.manufacturer=@manufacturer";

        /// <summary>
        /// The manufacturer must match exactly. With no type test, both assignments and requests
        /// with status 'A' are returned, and the column list is the same as the ASSIGNTYPE form
        /// above.
        /// </summary>
        public const string SOFTWARE_SELECT_BYCOMPUTER_BYMENUFACTURER_ASSIGNSTATUS = @"SELECT s.id id, s.name name, s.manufacturer manufacturer, s.version, i.id i_id, version, s.unit2, s.url, s.url_id, s.url_pw FROM software s, software_install i WHERE i.swid = s.id AND i.status = 'A' AND i.pcid=@pcid AND s.manufacturer=@manufacturer";

        #region PCSOFTWARE
        /// <summary>
        /// The caller binds id and exam_request_id. PCSOFTWARE_DISTINCT_SOFTWARE_BYPCID and
        /// …BYPCIDS keep only rows carrying the pc's highest exam_request_id, so rows from one scan
        /// share that value, and a later scan with a higher value hides the earlier rows from those
        /// queries.
        /// </summary>
        public const string PCSOFTWARE_ADD = @"INSERT INTO pcsoftware (id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain) VALUES (@id, @exam_request_id, @pcid, @type, @commercial, @manufacturer, @name, @exe, @version, @install_date, @install_path, @uninstall_string, @create_date, @modify_date, @system_component, @sam_explain)";

        /// <summary>
        /// Despite the name, there is no DISTINCT. The query returns every pcsoftware row of type
        /// 'R' across all pcs.
        /// </summary>
        public const string PCSOFTWARE_SELECT_DISCINCT_ALL = @"SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain FROM pcsoftware WHERE type= 'R' ORDER BY id";

        /// <summary>
        /// Limits the type 'R' rows to an exact manufacturer, sorted by id. Empty-string
        /// manufacturers match only when an empty string is bound.
        /// </summary>
        public const string PCSOFTWARE_SELECT_DISCINCT_BYMANUFACTURER = @"SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain FROM pcsoftware WHERE manufacturer=@manufacturer AND type = 'R' ORDER BY id";

        /// <summary>
        /// Despite the name, there is no type filter. This gives the same rows as
        /// PCSOFTWARE_SELECTBYPCID, but without ORDER BY.
        /// </summary>
        public const string PCSOFTWARE_SELECT_BYTYPE_BYPCID = @"SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain FROM pcsoftware WHERE pcid=@pcid";

        /// <summary>
        /// Returns rows of every type for the pc, sorted by id, across all scans rather than only
        /// the latest one.
        /// </summary>
        public const string PCSOFTWARE_SELECTBYPCID = @"SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain FROM pcsoftware WHERE pcid=@pcid ORDER BY id";

        /// <summary>
        /// exam_request_id comes before id in the column list. A caller that reads columns by
        /// position must follow this order, not the one in the other pcsoftware selects.
        /// </summary>
        public const string PCSOFTWARE_SELECTBYPCID_REGONLY = @"SELECT exam_request_id, id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain FROM pcsoftware WHERE pcid=@pcid AND type = 'R' ORDER BY id";

        /// <summary>
        /// The join to software only checks that m.myswid exists there. No column of s is returned.
        /// </summary>
        public const string PCSOFTWARE_SELECTBYMYSWID = @"SELECT 
                                                                p.id, p.exam_request_id, p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.exe, p.version, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.modify_date, p.system_component, p.sam_explain 
                                                           FROM 
                                                                pcsoftware p, 
                                                                mysoftware_mapping m, 
                                                                software s 
                                                           WHERE 
                                                                s.id = m.myswid AND p.id = m.pcswid AND m.myswid=@myswid ORDER BY p.id";

        /// <summary>
        /// Lists software a pc still has to remove, meaning rows with is_delete 'N'.
        /// PCSOFTWARE_DELETE_SELECT_NOTREAD instead tracks whether the request was read, and the
        /// two flags are set separately by the PCSOFTWAREDELETE_UPDATE… constants.
        /// </summary>
        public const string PCSOFTWARE_DELETE_SELECT_REQUEST = @"SELECT 
                                                                    p.id, p.exam_request_id, p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.exe, p.version, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.modify_date, p.system_component, p.sam_explain 
                                                                FROM 
                                                                    pcsoftware p, 
                                                                    pcsoftware_delete d 
                                                                WHERE 
                                                                    d.pcid=@pcid AND
                                                                    d.is_delete ='N' AND
                                                                    d.pcswid = p.id";

        /// <summary>
        /// Joins delete requests whose is_read is still 'N' to the pcsoftware row they name. A
        /// pcswid with several unread requests for the pc appears once per request. Requests whose
        /// pcsoftware row was removed drop out through the inner join.
        /// </summary>
        public const string PCSOFTWARE_DELETE_SELECT_NOTREAD = @"SELECT 
                                                                    p.id, p.exam_request_id, p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.exe, p.version, p.install_date, p.install_path, p.uninstall_string, p.create_date, p.modify_date, p.system_component, p.sam_explain
                                                                FROM 
                                                                    pcsoftware p, 
                                                                    pcsoftware_delete d 
                                                                WHERE 
                                                                    d.pcid=@pcid AND
                                                                    d.is_read ='N' AND
                                                                    d.pcswid = p.id";

        /// <summary>
        /// Removes only the pc's rows of the bound type, so rows of other types stay.
        /// pcsoftware_delete and mysoftware_mapping rows that point at the removed ids are not
        /// touched here.
        /// </summary>
        public const string PCSOFTWARE_DELETEBYPCID_BYTYPE = @"DELETE FROM pcsoftware WHERE pcid=@pcid AND type=@type";

        /// <summary>
        /// Distinct manufacturers among this pc's rows across all scans. The &lt;&gt; '' test
        /// leaves out empty and null manufacturers.
        /// </summary>
        public const string PCSOFTWARE_DISTINCTMANUFACTURER = @"SELECT DISTINCT manufacturer FROM pcsoftware WHERE manufacturer<>'' AND pcid=@pcid ORDER BY manufacturer";

        /// <summary>
        /// Form of the manufacturer list across all pcs, with the same exclusion of empty and null
        /// values.
        /// </summary>
        public const string PCSOFTWARE_DISTINCTMANUFACTURER_ALLPC = @"SELECT DISTINCT manufacturer FROM pcsoftware WHERE manufacturer<>'' ORDER BY manufacturer";

        /// <summary>
        /// Keeps only the rows from each pc's highest exam_request_id, which is its latest scan,
        /// and dates them with that exam_request's create_date. GROUP BY folds identical entries,
        /// and system_component and sam_explain are then taken from any one row of the group.
        /// </summary>
        public const string PCSOFTWARE_DISTINCT_SOFTWARE_BYPCID = @"SELECT 
                                                                        p.type, 
                                                                        p.commercial, 
                                                                        p.manufacturer, 
                                                                        p.name, 
                                                                        p.version, 
                                                                        p.exe, 
                                                                        p.install_date, 
                                                                        p.install_path, 
                                                                        p.uninstall_string,
                                                                        e.create_date,
                                                                        p.exam_request_id,
                                                                        p.system_component, 
                                                                        p.sam_explain
                                                                    FROM 
                                                                        (
                                                                            SELECT p.* FROM 
                                                                            pcsoftware p, 
                                                                                (SELECT 
                                                                                    pcid, MAX(exam_request_id) erid
                                                                                FROM
                                                                                    pcsoftware
                                                                                GROUP BY pcid)
                                                                                pg
                                                                                WHERE 
	                                                                                p.pcid = pg.pcid AND p.exam_request_id = pg.erid
                                                                                ) p, 
                                                                        exam_request e 
                                                                    WHERE 
                                                                        p.pcid = @pcid AND e.id = p.exam_request_id 
                                                                    GROUP BY 
                                                                        p.pcid, p.type, p.commercial, p.manufacturer, p.name, p.version, p.exe, p.install_date, p.install_path, p.uninstall_string, e.create_date";

        /// <summary>
        /// Takes every row from each pc's latest scan with no grouping, so identical entries stay
        /// separate rows, each with its own p.id. create_date here is pcsoftware's own column, not
        /// the exam_request date that the single-pc query returns. pc_name comes from an inner join
        /// to computer, so pcs without a computer row drop out.
        /// </summary>
        public const string PCSOFTWARE_DISTINCT_SOFTWARE_BYPCIDS = @"SELECT 
                                                                        p.id,
                                                                        p.pcid,
                                                                        c.name pc_name,
                                                                        p.type, 
                                                                        p.commercial, 
                                                                        p.manufacturer, 
                                                                        p.name, 
                                                                        p.version, 
                                                                        p.exe, 
                                                                        p.install_date, 
                                                                        p.install_path, 
                                                                        p.uninstall_string,
                                                                        p.create_date,
                                                                        p.exam_request_id, 
                                                                        p.system_component, 
                                                                        p.sam_explain
                                                                    FROM 
                                                                        pcsoftware p,
                                                                        computer c, 
                                                                        (SELECT 
                                                                            pcid, MAX(exam_request_id) erid
                                                                        FROM 
                                                                            pcsoftware
                                                                        GROUP BY pcid) pg
                                                                    WHERE 
	                                                                    p.pcid = pg.pcid AND 
                                                                        p.exam_request_id = pg.erid AND
                                                                        p.pcid in (@pcid) AND
                                                                        c.id = p.pcid";

        public const string PCSOFTWARE_SELECT_BYPEXAMREQUESTID = @"select id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain from pcsoftware where exam_request_id = @request_id";

        #endregion
        #region LICENSE
        /// <summary>
        /// License files for one software, in id order.
        /// </summary>
        public const string LICENSE_SELECTBYSWID = @"SELECT id, swid, file, description FROM license WHERE swid=@swid ORDER BY id";

        /// <summary>
        /// id is not listed, so the table supplies it. swid is stored as bound, and this statement
        /// does not check that the software exists.
        /// </summary>
        public const string LICENSE_ADD = @"INSERT INTO license (swid, file, description) VALUES (@swid, @file, @description)";

        /// <summary>
        /// Changing swid moves a license to another software.
        /// </summary>
        public const string LICENSE_UPDATE = @"UPDATE license SET swid=@swid, file=@file, description=@description WHERE id = @id";

        /// <summary>
        /// Removes one license row by id.
        /// </summary>
        public const string LICENSE_DELETE = @"DELETE FROM license WHERE id=@id";

        /// <summary>
        /// Removes every license of one software. SOFTWARE_DELETE leaves these rows in place.
        /// </summary>
        public const string LICENSE_DELETEBYSWID = @"DELETE FROM license WHERE swid=@swid";

        #endregion

        #region SOFTWARE_INSTALL
        /// <summary>
        /// Lists the pc's request-type rows oldest request first, with the software's manufacturer,
        /// name and version. The inner join drops requests whose software row was deleted.
        /// </summary>
        public const string SOFTWARE_INSTALL_SELECTALL_BYPCID_REQUESTTYPE = @"SELECT 
                                                                                    s.manufacturer manufacturer, s.name name, s.version version, i.id, i.pcid, i.swid, i.type, i.request, i.response, i.status, i.request_date, i.response_date 
                                                                               FROM 
                                                                                    software_install i, software s 
                                                                               WHERE 
                                                                                    s.id = i.swid and 
                                                                                    i.pcid=@pcid AND 
                                                                                    i.type = 'R'
                                                                               ORDER BY 
                                                                                    i.request_date";

        /// <summary>
        /// Returns cnt greater than 0 when an active assignment already exists for this pc and
        /// software. A caller checks this before SOFTWARE_INSTALL_ADD so it does not add a
        /// duplicate.
        /// </summary>
        public const string SOFTWARE_INSTALL_CHECK_EXIST = @"SELECT COUNT(*) cnt FROM software_install WHERE pcid=@pcid AND swid=@swid AND type = 'A' AND status = 'A'";

        /// <summary>
        /// id is left to the table. Nothing in this statement rejects a second row for the same
        /// pcid, swid and type.
        /// </summary>
        public const string SOFTWARE_INSTALL_ADD = @"INSERT INTO software_install (pcid, swid, type, request, response, status, request_date, response_date) VALUES (@pcid, @swid, @type, @request, @response, @status, @request_date, @response_date)";

        /// <summary>
        /// Rewrites every column of one install row, matched by id.
        /// </summary>
        public const string SOFTWARE_INSTALL_UPDATE = @"UPDATE software_install SET pcid=@pcid, swid=@swid, type=@type, request=@request, response=@response, status=@status, request_date=@request_date, response_date=@response_date WHERE id = @id";

        /// <summary>
        /// Matches by pcid, swid and type instead of id, so every row with that triple is
        /// overwritten with the same values.
        /// </summary>
        public const string SOFTWARE_INSTALL_UPDATE_BYPCIDSWIDTYPE = @"UPDATE software_install SET pcid=@pcid, swid=@swid, type=@type, request=@request, response=@response, status=@status, request_date=@request_date, response_date=@response_date WHERE pcid = @pcid AND swid=@swid AND type=@type";

        /// <summary>
        /// Changes only status and response_date. request, response and request_date keep their
        /// values.
        /// </summary>
        public const string SOFTWARE_INSTALL_UPDATE_STATUS = @"UPDATE software_install SET status=@status, response_date=@response_date WHERE id=@id";

        /// <summary>
        /// Removes one install row by id.
        /// </summary>
        public const string SOFTWARE_INSTALL_DELETE = @"DELETE FROM software_install WHERE id=@id";

        /// <summary>
        /// max(id) is null on an empty table. It is read as a snapshot, and rows inserted later by
        /// others can change it.
        /// </summary>
        public const string SOFTWARE_INSTALL_GETMAXID = @"SELECT max(id) id FROM software_install";

        /// <summary>
        /// Removes every row for the pcid, swid and type triple. type is bound rather than fixed to
        /// 'R', so binding 'A' removes assignment rows with the same call.
        /// </summary>
        public const string SOFTWARE_INSTALL_DELETE_BYPCIDSWID_REQUESTTYPE = @"DELETE FROM software_install WHERE pcid=@pcid AND swid=@swid AND type=@type";

        /// <summary>
        /// Reports request-type rows in the half-open range [from_date, to_date), whatever their
        /// status. request_date is unqualified, but only software_install has that column here.
        /// Example: from_date at the start of one day and to_date at the start of the next gives
        /// exactly that day. Inner joins drop rows whose pc or software row is gone.
        /// </summary>
        public const string INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE = @"SELECT 
                                                        c.name c_name, 
                                                        c.ip c_ip, 
                                                        s.manufacturer s_manufacture,
                                                        s.name s_name,
                                                        s.version s_version,
                                                        s.purchase_date s_purchase_date,
                                                        i.id id, 
                                                        i.pcid pcid, 
                                                        i.swid swid, 
                                                        i.type type, 
                                                        i.request request, 
                                                        i.response response, 
                                                        i.status status, 
                                                        i.request_date request_date, 
                                                        i.response_date response_date 
                                                    FROM 
                                                        computer c, 
                                                        software s, 
                                                        software_install i 
                                                    WHERE 
                                                        c.id = i.pcid AND 
                                                        s.id = i.swid AND 
                                                        request_date >= @from_date AND 
                                                        request_date < @to_date AND
                                                        i.type = 'R'";
        
        /// <summary>
        /// Same column list and range as the status-free report, narrowed to status 'R'.
        /// </summary>
        public const string INSTALL_SELECTBYPERIOD_R_REQUESTTYPE = @"SELECT 
                                                        c.name c_name, 
                                                        c.ip c_ip, 
                                                        s.manufacturer s_manufacture,
                                                        s.name s_name,
                                                        s.version s_version,
                                                        s.purchase_date s_purchase_date,
                                                        i.id id, 
                                                        i.pcid pcid, 
                                                        i.swid swid, 
                                                        i.type type, 
                                                        i.request request, 
                                                        i.response response, 
                                                        i.status status, 
                                                        i.request_date request_date, 
                                                        i.response_date response_date 
                                                    FROM 
                                                        computer c, 
                                                        software s, 
                                                        software_install i 
                                                    WHERE 
                                                        i.status = 'R' AND
                                                        c.id = i.pcid AND 
                                                        s.id = i.swid AND 
                                                        request_date >= @from_date AND 
                                                        request_date < @to_date AND
                                                        i.type = 'R'";

        /// <summary>
        /// Same report narrowed to status 'A'. An 'A' request row also appears in the
        /// …_ASSIGNSTATUS computer and software lists, since those do not test type.
        /// </summary>
        public const string INSTALL_SELECTBYPERIOD_A_REQUESTTYPE = @"SELECT 
                                                        c.name c_name, 
                                                        c.ip c_ip, 
                                                        s.manufacturer s_manufacture,
                                                        s.name s_name,
                                                        s.version s_version,
                                                        s.purchase_date s_purchase_date,
                                                        i.id id, 
                                                        i.pcid pcid, 
                                                        i.swid swid, 
                                                        i.type type, 
                                                        i.request request, 
                                                        i.response response, 
                                                        i.status status, 
                                                        i.request_date request_date, 
                                                        i.response_date response_date 
                                                    FROM 
                                                        computer c, 
                                                        software s, 
                                                        software_install i 
                                                    WHERE 
                                                        i.status = 'A' AND
                                                        c.id = i.pcid AND 
                                                        s.id = i.swid AND 
                                                        request_date >= @from_date AND 
                                                        request_date < @to_date AND
                                                        i.type = 'R'";

        /// <summary>
        /// Same report narrowed to status 'J'.
        /// </summary>
        public const string INSTALL_SELECTBYPERIOD_J_REQUESTTYPE = @"SELECT 
                                                        c.name c_name, 
                                                        c.ip c_ip, 
                                                        s.manufacturer s_manufacture,
                                                        s.name s_name,
                                                        s.version s_version,
                                                        s.purchase_date s_purchase_date,
                                                        i.id id, 
                                                        i.pcid pcid, 
                                                        i.swid swid, 
                                                        i.type type, 
                                                        i.request request, 
                                                        i.response response, 
                                                        i.status status, 
                                                        i.request_date request_date, 
                                                        i.response_date response_date 
                                                    FROM 
                                                        computer c, 
                                                        software s, 
                                                        software_install i 
                                                    WHERE 
                                                        i.status = 'J' AND
                                                        c.id = i.pcid AND 
                                                        s.id = i.swid AND 
                                                        request_date >= @from_date AND 
                                                        request_date < @to_date AND
                                                        i.type = 'R'";

        public const string INSTALL_SELECTBYPERIOD_REQUESTTYPE2 = @"SELECT 
                                                        c.name c_name, 
                                                        c.ip c_ip, 
                                                        s.manufacturer s_manufacture,
                                                        s.name s_name,
                                                        s.version s_version,
                                                        s.purchase_date s_purchase_date,
                                                        i.id id, 
                                                        i.pcid pcid, 
                                                        i.swid swid, 
                                                        i.type type, 
                                                        i.request request, 
                                                        i.response response, 
                                                        i.status status, 
                                                        i.request_date request_date, 
                                                        i.response_date response_date 
                                                    FROM 
                                                        (SELECT * FROM software_install WHERE id > @start LIMIT @limit) i, 
                                                        computer c, 
                                                        software s 
                                                    WHERE 
                                                        c.id = i.pcid AND 
                                                        s.id = i.swid AND 
                                                        request_date >= @from_date AND 
                                                        request_date < @to_date AND
                                                        i.type = 'R' ORDER BY i.id DESC";

        #endregion
        #region SOFTWARE_MAPPING
        /// <summary>
        /// Mappings of one software, in id order.
        /// </summary>
        public const string SOFTWAREMAPPING_SELECT_BYSWID = @"SELECT id, pcid, swid, exe, valid, create_date, modify_date FROM software_mapping WHERE swid=@swid ORDER BY id";

        /// <summary>
        /// Mappings of one pc, in id order.
        /// </summary>
        public const string SOFTWAREMAPPING_SELECT_BYPCID = @"SELECT id, pcid, swid, exe, valid, create_date, modify_date FROM software_mapping WHERE pcid=@pcid ORDER BY id";

        /// <summary>
        /// id is left to the table, and valid is stored as bound.
        /// </summary>
        public const string SOFTWAREMAPPING_ADD = @"INSERT INTO software_mapping (pcid, swid, exe, valid, create_date, modify_date) VALUES (@pcid, @swid, @exe, @valid, @create_date, @modify_date)";

        /// <summary>
        /// create_date is in SET, unlike most updates here, so a caller must bind the row's
        /// original create_date to keep it.
        /// </summary>
        public const string SOFTWAREMAPPING_UPDATE = @"UPDATE software_mapping SET pcid=@pcid, swid=@swid, exe=@exe, valid=@valid, create_date=@create_date, modify_date=@modify_date WHERE id = @id";

        /// <summary>
        /// Removes one mapping by id.
        /// </summary>
        public const string SOFTWAREMAPPING_DELETE = @"DELETE FROM software_mapping WHERE id=@id";

        /// <summary>
        /// Removes every mapping of one software. SOFTWARE_DELETE does not remove these.
        /// </summary>
        public const string SOFTWAREMAPPING_DELETE_BYSWID = @"DELETE FROM software_mapping WHERE swid=@swid";

        /// <summary>
        /// Removes every mapping of one pc.
        /// </summary>
        public const string SOFTWAREMAPPING_DELETE_BYPCID = @"DELETE FROM software_mapping WHERE pcid=@pcid";

        #endregion
        #region MYSOFTWARE_MAPPING
        /// <summary>
        /// Lists the links between one catalogue entry, myswid, and scanned pcsoftware rows.
        /// PCSOFTWARE_SELECTBYMYSWID joins the same myswid to software.id.
        /// </summary>
        public const string MYSOFTWAREMAPPING_SELECT_BYMYSWID = @"SELECT id, myswid, pcswid, valid, create_date, modify_date FROM mysoftware_mapping WHERE myswid=@myswid ORDER BY id";

        /// <summary>
        /// Reverse lookup, from one pcsoftware row to the catalogue entries linked to it.
        /// </summary>
        public const string MYSOFTWAREMAPPING_SELECT_BYPCSWID = @"SELECT id, myswid, pcswid, valid, create_date, modify_date FROM mysoftware_mapping WHERE pcswid=@pcswid ORDER BY id";

        /// <summary>
        /// id is left to the table. Nothing here rejects a second link for the same pair.
        /// </summary>
        public const string MYSOFTWAREMAPPING_ADD = @"INSERT INTO mysoftware_mapping (myswid, pcswid, valid, create_date, modify_date) VALUES (@myswid, @pcswid, @valid, @create_date, @modify_date)";

        /// <summary>
        /// create_date is in SET, so the original value must be bound to keep it.
        /// </summary>
        public const string MYSOFTWAREMAPPING_UPDATE = @"UPDATE mysoftware_mapping SET myswid=@myswid, pcswid=@pcswid, valid=@valid, create_date=@create_date, modify_date=@modify_date WHERE id = @id";

        /// <summary>
        /// Removes one link by id.
        /// </summary>
        public const string MYSOFTWAREMAPPING_DELETE = @"DELETE FROM mysoftware_mapping WHERE id=@id";

        /// <summary>
        /// Removes every link of one catalogue entry.
        /// </summary>
        public const string MYSOFTWAREMAPPING_DELETE_BYMYSWID = @"DELETE FROM mysoftware_mapping WHERE myswid=@myswid";

        /// <summary>
        /// Removes every link of one pcsoftware row. PCSOFTWARE_DELETEBYPCID_BYTYPE does not remove
        /// these.
        /// </summary>
        public const string MYSOFTWAREMAPPING_DELETE_BYPCSWID = @"DELETE FROM mysoftware_mapping WHERE pcswid=@pcswid";

        /// <summary>
        /// Removes the link between one pair, and any duplicate rows for that pair along with it.
        /// </summary>
        public const string MYSOFTWAREMAPPING_DELETE_BYMYSWIDPCSWID = @"DELETE FROM mysoftware_mapping WHERE myswid=@myswid AND pcswid=@pcswid";

        #endregion
        #endregion
        #region DEPARTMENT
        /// <summary>
        /// id is left to the table. parent is stored as bound, with no check here that it names an
        /// existing department.
        /// </summary>
        public const string DEPARTMENT_ADD = @"INSERT INTO department (name, parent) VALUES (@name, @parent)";

        /// <summary>
        /// A rename shows at once in queries that join department, while the dept_name copies on
        /// computer change only through COMPUTER_UPDATE_DEPTINFO.
        /// </summary>
        public const string DEPARTMENT_UPDATE = @"UPDATE department SET name=@name, parent=@parent WHERE id = @id";

        /// <summary>
        /// Computers and usb_protection rows that still hold the id keep it. Inner joins on
        /// department then drop those computers, and left joins show them with a null name.
        /// </summary>
        public const string DEPARTMENT_DELETE = @"DELETE FROM department WHERE id=@id";

        /// <summary>
        /// Returns flat rows sorted by id. Any tree is built from parent by the caller.
        /// </summary>
        public const string DEPARTMENT_SELECT_ALL = @"SELECT id, name, parent FROM department ORDER BY id";
        
        #endregion
        #region PROCESS

        /// <summary>
        /// Rows with pcid 'All' apply to every computer and get empty pc, ip and department fields.
        /// The second part joins pc-specific rules. UNION removes exact duplicates. GROUP BY
        /// pc_name and exe then keeps one row per pc name and exe, with the other columns taken
        /// from any row in the group, so all 'All' rules for the same exe fold into one.
        /// </summary>
        public const string PROCESSBLOCK_SELECT_ALL = @"
         SELECT 
            bp.* 
         FROM 
            ((SELECT 
                b.id id,
                b.pcid pcid,
                '' pc_name,
                '' ip,
                '' dept_id,
                '' dept_name,
                b.pcswid pcswid,
                p.manufacturer manufacturer,
                p.name process_name,
                p.exe exe,
                p.path path,
                b.valid valid,
                b.create_date create_date,
                b.modify_date modify_date
        FROM 
                process_block b, 
                process p
        WHERE
                b.pcid = 'All' AND 
                b.exe = p.exe AND
                b.valid = 'Y'
        )
	     UNION
		(SELECT 
                b.id id,
                b.pcid pcid,
                c.name pc_name,
                c.ip ip,
                c.dept_id dept_id,
                c.dept_name dept_name,
                b.pcswid pcswid,
                p.manufacturer manufacturer,
                p.name process_name,
                p.exe exe,
                p.path path,
                b.valid valid,
                b.create_date create_date,
                b.modify_date modify_date
         FROM 
                process_block b, 
                computer c, 
                process p
         WHERE 
                b.pcid = c.id  AND 
                b.exe = p.exe AND
                b.valid = 'Y'
        )) bp GROUP by pc_name, exe";

        /// <summary>
        /// The department filter applies only to the pc-specific half. Global 'All' rules are
        /// included whatever department is bound, so even a department with no computers returns
        /// them.
        /// </summary>
        public const string PROCESSBLOCK_SELECT_BYDEPT = @"SELECT 
            bp.* 
         FROM 
            ((SELECT 
                b.id id,
                b.pcid pcid,
                '' pc_name,
                '' ip,
                '' dept_id,
                '' dept_name,
                b.pcswid pcswid,
                p.manufacturer manufacturer,
                p.name process_name,
                p.exe exe,
                p.path path,
                b.valid valid,
                b.create_date create_date,
                b.modify_date modify_date
        FROM 
                process_block b, 
                process p
        WHERE
                b.pcid = 'All' AND 
                b.exe = p.exe AND
                b.valid = 'Y'
        )
	     UNION
		(SELECT b.id id,
                b.pcid pcid,
                c.name pc_name,
                c.ip ip,
                c.dept_id dept_id,
                c.dept_name dept_name,
                b.pcswid pcswid,
                p.manufacturer manufacturer,
                p.name process_name,
                p.exe exe,
                p.path path,
                b.valid valid,
                b.create_date create_date,
                b.modify_date modify_date 
         FROM 
                process_block b, 
                computer c, 
                process p
         WHERE 
                b.pcid = c.id AND 
                b.exe = p.exe AND
                c.dept_id=@dept_id AND
                b.valid = 'Y'
        )) bp GROUP by pc_name, exe";
        public const string PROCESSBLOCK_SELECT_BYPCIDPCSWID = @"SELECT count(*) cnt FROM process_block WHERE pcid=@pcid AND pcswid=@pcswid AND valid = 'Y'";

        /// <summary>
        /// Same count, keyed by exe. A result above zero means an active rule of that scope exists.
        /// </summary>
        public const string PROCESSBLOCK_SELECT_BYPCIDEXE = @"SELECT count(*) cnt FROM process_block WHERE pcid=@pcid AND exe=@exe AND valid = 'Y'";

        /// <summary>
        /// id is left to the table. The selects read only valid 'Y', so a row added with any other
        /// value stays out of them.
        /// </summary>
        public const string PROCESSBLOCK_ADD = @"INSERT INTO process_block (pcid, pcswid, exe, valid, create_date, modify_date) VALUES (@pcid, @pcswid, @exe, @valid, @create_date, @modify_date)";

        /// <summary>
        /// create_date is in SET, so the caller must bind the original value to keep it.
        /// </summary>
        public const string PROCESSBLOCK_UPDATE = @"UPDATE process_block SET pcid=@pcid, pcswid=@pcswid, exe=@exe, valid=@valid, create_date=@create_date, modify_date=@modify_date WHERE id = @id";

        /// <summary>
        /// Removes one block rule by id.
        /// </summary>
        public const string PROCESSBLOCK_DELETE = @"DELETE FROM process_block WHERE id=@id";

        /// <summary>
        /// Despite the name, this deletes by pcid, meaning every block rule of that pc.
        /// </summary>
        public const string PROCESSBLOCK_DELETE_BYMYSWID = @"DELETE FROM process_block WHERE pcid=@pcid";

        /// <summary>
        /// Removes the rules for one pcswid on every pc, including global rules.
        /// </summary>
        public const string PROCESSBLOCK_DELETE_BYPCSWID = @"DELETE FROM process_block WHERE pcswid=@pcswid";

        public const string PROCESSBLOCK_DELETE_BYMYSWIDPCSWID = @"DELETE FROM process_block WHERE pcid=@pcid AND pcswid=@pcswid";

        /// <summary>
        /// Returns the exe names a pc must block: both the global 'All' rules and its own. The same
        /// exe can appear twice if both kinds exist.
        /// </summary>
        public const string PROCESSBLOCK_SELECT_EXE_BYPCID = @"select exe from process_block where (pcid = 'All' or pcid = @pcid) AND valid = 'Y'";

        /// <summary>
        /// id is left to the table. process_key_id can be set only here, since SAMPROCESS_UPDATE
        /// leaves it out.
        /// </summary>
        public const string SAMPROCESS_ADD = @"INSERT INTO process (pcid, manufacturer, name, process_id, path, exe, alive, create_date, modify_date, product_name, process_key_id) VALUES (@pcid, @manufacturer, @name, @process_id, @path, @exe, @alive, @create_date, @modify_date, @product_name, @process_key_id)";

        /// <summary>
        /// create_date and process_key_id are not in SET, so they keep their inserted values.
        /// </summary>
        public const string SAMPROCESS_UPDATE = @"UPDATE process SET pcid=@pcid, manufacturer=@manufacturer, name=@name, process_id=@process_id, path=@path, exe=@exe, alive=@alive, modify_date=@modify_date, product_name=@product_name WHERE id = @id";

        /// <summary>
        /// Removes rows that are strictly older. A row whose create_date equals the cutoff stays.
        /// Every query that reads process by date then finds nothing in the removed range.
        /// </summary>
        public const string SAMPROCESS_DELETEOLD = @"DELETE FROM process WHERE create_date < @create_date";

        /// <summary>
        /// Process ids are reused by the OS, so this takes only the newest row for the pid. LIMIT 1
        /// keeps the result to one row.
        /// </summary>
        public const string SAMPROCESS_SELECT_BYPCIDANDPROCESSID = @"SELECT id, pcid, manufacturer, name, process_id, path, exe, alive, create_date, modify_date FROM process WHERE pcid=@pcid AND process_id=@process_id ORDER BY create_date DESC LIMIT 1";
        /// <summary>
        /// Adds name to the pid match, so a reused pid under another process name does not match.
        /// The newest row still wins.
        /// </summary>
        public const string SAMPROCESS_SELECT_BYPCIDANDPROCESSIDANDNAME = @"SELECT id, pcid, manufacturer, name, process_id, path, exe, alive, create_date, modify_date FROM process WHERE pcid=@pcid AND process_id=@process_id AND name =@name ORDER BY create_date DESC LIMIT 1";

        /// <summary>
        /// GROUP BY uses output names, and the other selected columns come from any row in the
        /// group. So pcid, dept_id, product_name and path are not tied to a particular process row.
        /// </summary>
        public const string SAMPROCESS_SELECT_DISTINCT = @"
            SELECT 
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                    p.path 
            FROM 
                process p, 
                computer c 
            WHERE 
                p.pcid = c.id AND
                p.create_date >= @from_date AND p.create_date <= @to_date
            GROUP BY 
            dept_name, pc_name, name, manufacturer, exe
        ";

        public const string SAMPROCESS_SELECT_DISTINCT2 = @"SELECT 
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                    p.path,
                p.process_key_id,
                p.create_date
        FROM 
                (SELECT * FROM process WHERE 
                    create_date >= @from_date AND create_date < @to_date) p, 
                computer c 
        WHERE 
                p.pcid = c.id AND
                p.product_name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start";

        public const string SAMPROCESS_SELECT_DISTINCT2_BYPC = @"SELECT 
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                    p.path,
                p.process_key_id,
                p.create_date
        FROM 
                (SELECT * FROM process WHERE 
                    create_date >= @from_date AND create_date < @to_date) p, 
                computer c 
        WHERE 
                p.pcid = c.id AND
                c.id = @pcid AND
                p.product_name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Filters on the computer's current dept_id, so process rows logged before a pc moved are
        /// listed under its new department.
        /// </summary>
        public const string SAMPROCESS_SELECT_DISTINCT2_BYDEPT = @"SELECT 
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                    p.path,
                p.process_key_id,
                p.create_date
        FROM 
                (SELECT * FROM process WHERE 
                    create_date >= @from_date AND create_date < @to_date) p, 
                computer c 
        WHERE 
                p.pcid = c.id AND
                c.dept_id = @dept_id AND
                p.product_name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// No date range and no ORDER BY, so every matching row comes back with pc and department
        /// names. The inner join drops rows of deleted computers.
        /// </summary>
        public const string SAMPROCESS_SELECT_BYMANUFACTURER_BYNAME_BYEXE = @"SELECT 
                    p.id id,
                    p.manufacturer manufacturer,
                    p.product_name,
                    p.name,
                    p.exe exe,
                    p.create_date create_date,
                    p.modify_date modify_date,
                    c.name pc_name,
                    c.dept_name dept_name
            FROM 
                process p, 
                computer c 
            WHERE 
                p.manufacturer=@manufacturer AND 
                p.name=@name AND
                p.exe=@exe AND 
                c.id = p.pcid";

        /// <summary>
        /// Counts process rows per manufacturer, name and exe in the range [from_date, to_date).
        /// product_name is taken from any row in the group.
        /// </summary>
        public const string SAMPROCESS_SELECT_DISTINCT_WITHCOUNT = @"SELECT 
                                    p.manufacturer manufacturer,
                                    p.product_name,
                                    p.name,
                                    p.exe exe,
                                    count(exe) cnt
                                FROM 
                                    process p, 
                                    computer c 
                                WHERE 
                                    c.id = p.pcid AND
                                    p.create_date >= @from_date AND
                                    p.create_date < @to_date
                                GROUP BY manufacturer, name, exe";

        /// <summary>
        /// The inner join to department drops processes of computers whose dept_id has no
        /// department row. id, pcid, pc_name and product_name are taken from one row of each group,
        /// not from all of them.
        /// </summary>
        public const string SAMPROCESS_SELECT_DISTINCT_BYDEPT_WITHCOUNT = @"SELECT 
                                     id,
                                     pcid,
                                     pc_name,
                                     dept_id,
                                     manufacturer,
                                     product_name,
                                     name,
                                     exe,
                                     count(exe) cnt
                                FROM (SELECT 
										p.id,
                                        p.pcid,
                                        c.name pc_name,
                                        p.manufacturer,
                                        p.product_name,
                                        p.name,
                                        p.exe,
                                        d.id dept_id,
                                        p.create_date
                                    FROM 
                                        process p, 
                                        department d,
                                        computer c 
                                    WHERE 
                                        p.pcid = c.id AND
                                        c.dept_id = d.id AND
                                        d.id=@dept_id) p
                                WHERE
                                    create_date >= @from_date AND
                                    create_date < @to_date
                                GROUP BY manufacturer, name, exe";
        /// <summary>
        /// It has the same shape as the department count, but filters on one pc. Its inner join to
        /// department also drops the pc if its dept_id has no department row.
        /// </summary>
        public const string SAMPROCESS_SELECT_DISTINCT_BYPC_WITHCOUNT = @"SELECT 
                                     id,
                                     pcid,
                                     pc_name,
                                     dept_id,
                                     manufacturer,
                                     product_name,
                                     name,
                                     exe,
                                     count(exe) cnt
                                FROM (SELECT 
										p.id,
                                        p.pcid,
                                        c.name pc_name,
                                        p.manufacturer,
                                        p.product_name,
                                        p.name,
                                        p.exe,
                                        d.id dept_id,
                                        p.create_date
                                    FROM 
                                        process p, 
                                        department d,
                                        computer c 
                                    WHERE 
                                        p.pcid = c.id AND
                                        c.dept_id = d.id AND
                                        c.id=@pcid) p
                                WHERE
                                    create_date >= @from_date AND
                                    create_date < @to_date
                                GROUP BY manufacturer, name, exe";

        /// <summary>
        /// Returns every matching process row over all time, oldest create_date first. exe must
        /// match exactly, together with name and manufacturer.
        /// </summary>
        public const string SAMPROCESS_SELECT_FORPROCESS = @"SELECT 
                    p.id,
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                    p.create_date,
                    p.modify_date
        FROM 
                process p, 
                computer c 
        WHERE 
                p.name=@name AND 
                p.manufacturer=@manufacturer AND
                p.exe=@exe AND
                p.pcid = c.id ORDER BY p.create_date
";


        /// <summary>
        /// Filters the pc and date range inside the derived table first, then applies the exact
        /// product, manufacturer and name match.
        /// </summary>
        public const string SAMPROCESS_SELECT_FORPROCESS2 = @"SELECT 
                    p.id,
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                p.process_key_id,
                p.create_date,
                p.modify_date
        FROM 
                (SELECT * FROM process WHERE 
                    pcid=@pcid AND
                    create_date >= @from_date AND create_date < @to_date) p, 
                computer c 
        WHERE 
                p.product_name=@product_name AND 
                p.manufacturer=@manufacturer AND
                p.name=@name AND
                p.pcid = c.id ORDER BY p.create_date DESC";
        
        /// <summary>
        /// Matches on process_key_id instead of product_name and manufacturer, and still requires
        /// the exact name. The pc and date filters run inside the derived table.
        /// </summary>
        public const string SAMPROCESS_SELECT_FORPROCESS2_BYKEY = @"SELECT 
                    p.id,
                    c.dept_id dept_id,
                    c.dept_name dept_name,
                    c.id pcid,
                    c.name pc_name,
                    p.manufacturer,
                    p.product_name,
                    p.name,
                    p.exe,
                p.process_key_id,
                p.create_date,
                p.modify_date
        FROM 
                (SELECT * FROM process WHERE 
                    pcid=@pcid AND
                    process_key_id=@process_key_id AND 
                    create_date >= @from_date AND create_date < @to_date) p, 
                computer c 
        WHERE 
                p.name=@name AND 
                p.pcid = c.id ORDER BY p.create_date DESC";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string SAMPROCESS_GETMAXID = @"SELECT max(id) id FROM process";

        #endregion
        #region COMPUTER_POLICY
        /// <summary>
        /// id is left to the table. use_date, from_time and to_time are stored as bound.
        /// </summary>
        public const string COMPUTER_POLICY_ADD = @"INSERT INTO computer_policy (pcid, use_date, from_time, to_time, request, response, status, request_date, response_date) VALUES (@pcid, @use_date, @from_time, @to_time, @request, @response, @status, @request_date, @response_date)";

        /// <summary>
        /// Rewrites every column of one policy row, matched by id.
        /// </summary>
        public const string COMPUTER_POLICY_UPDATE = @"UPDATE computer_policy SET pcid=@pcid, use_date=@use_date, from_time=@from_time, to_time=@to_time, request=@request, response=@response, status=@status, request_date=@request_date, response_date=@response_date WHERE id = @id";

        /// <summary>
        /// Changes only status. COMPUTER_POLICY_SELECT_BYPCID_BYDATE reads status 'A' alone, so
        /// moving a row off 'A' takes it out of that lookup.
        /// </summary>
        public const string COMPUTER_POLICY_UPDATE_STATUS = @"UPDATE computer_policy SET status=@status WHERE id=@id";

        /// <summary>
        /// Removes one policy by id.
        /// </summary>
        public const string COMPUTER_POLICY_DELETE = @"DELETE FROM computer_policy WHERE id=@id";

        /// <summary>
        /// The inner join drops policies whose computer row is gone. There is no ORDER BY, so row
        /// order is up to the server.
        /// </summary>
        public const string COMPUTER_POLICY_SELECT = @"SELECT 
                                                        u.id id, 
                                                        u.pcid pcid, 
                                                        c.name pc_name, 
                                                        c.ip ip, 
                                                        c.dept_id dept_id, 
                                                        c.dept_name dept_name, 
                                                        u.use_date use_date, 
                                                        u.from_time from_time, 
                                                        u.to_time to_time, 
                                                        u.request request, 
                                                        u.response response, 
                                                        u.status status, 
                                                        u.request_date request_date, 
                                                        u.response_date response_date 
                                                    FROM 
                                                        computer c, computer_policy u WHERE c.id = u.pcid";

        /// <summary>
        /// Same join limited to one pc. No rows come back when the pc has no policies or its
        /// computer row is gone.
        /// </summary>
        public const string COMPUTER_POLICY_SELECT_BYPCID = @"SELECT 
                                                        u.id id, 
                                                        u.pcid pcid, 
                                                        c.name pc_name, 
                                                        c.ip ip, 
                                                        c.dept_id dept_id, 
                                                        c.dept_name dept_name, 
                                                        u.use_date use_date, 
                                                        u.from_time from_time, 
                                                        u.to_time to_time, 
                                                        u.request request, 
                                                        u.response response, 
                                                        u.status status, 
                                                        u.request_date request_date, 
                                                        u.response_date response_date 
                                                    FROM 
                                                        computer c, computer_policy u 
                                                    WHERE c.id = u.pcid AND u.pcid=@pcid";

        /// <summary>
        /// Reads computer_policy alone, with no names joined. use_date is compared by equality, so
        /// only rows stored with exactly the bound value match.
        /// </summary>
        public const string COMPUTER_POLICY_SELECT_BYPCID_BYDATE = @"SELECT 
                                                        id, 
                                                        pcid, 
                                                        use_date, 
                                                        from_time, 
                                                        to_time, 
                                                        status, 
                                                        request, 
                                                        request_date, 
                                                        response, 
                                                        response_date 
                                                    FROM 
                                                        computer_policy 
                                                    WHERE 
                                                        pcid=@pcid AND
                                                        status ='A' AND
                                                        use_date=@use_date";
        #endregion
        #region MESSAGE
        /// <summary>
        /// Only the message row is written. Recipients go into pc_for_message through
        /// PCFORMESSAGE_ADD, keyed by the message id, and the message selects return nothing for a
        /// message with no such rows.
        /// </summary>
        public const string MESSAGE_ADD = @"INSERT INTO message (type, pcid, dept_id, msg, valid, read_count, create_date) VALUES (@type, @pcid, @dept_id, @msg, @valid, @read_count, @create_date)";

        /// <summary>
        /// create_date is not in SET. read_count is written as bound, so a caller sets the whole
        /// new count, not an increment.
        /// </summary>
        public const string MESSAGE_UPDATE = @"UPDATE message SET type=@type, pcid=@pcid, dept_id=@dept_id, msg=@msg, valid=@valid, read_count=@read_count WHERE id = @id";

        /// <summary>
        /// Only the message row goes. Its pc_for_message and message_file rows keep the old
        /// message_id until PCFORMESSAGE_DELETE or MESSAGEFILE_DELETEBYMESSAGEID remove them.
        /// </summary>
        public const string MESSAGE_DELETE = @"DELETE FROM message WHERE id=@id";

        /// <summary>
        /// Inner joins to computer and department mean a message shows only recipients whose pc has
        /// a valid department. There is one row per recipient pc.
        /// </summary>
        public const string MESSAGE_SELECT = @"SELECT 
        m.type type, 
        m.read_count read_count, 
        m.create_date create_date,
        m.id id,
        m.dept_id dept_id,
        m.pcid pcid, 
        m.msg msg, 
        m.valid, 
        c.name pc_name,
        d.name dept_name 
        FROM 
        computer c, 
        department d, 
        message m, 
        pc_for_message p
        WHERE 
        m.type = 'P' AND
        m.id = p.message_id AND 
        p.pcid = c.id AND
        c.dept_id = d.id AND 
        m.valid = 'Y' AND 
        m.id=@id";

        /// <summary>
        /// The bare valid resolves to m.valid, since only message has that column in this FROM.
        /// </summary>
        public const string MESSAGE_SELECT_ALL = @"SELECT 
        m.type type, 
        m.read_count read_count, 
        m.create_date create_date,
        m.id id,
        c.dept_id dept_id,
        p.pcid pcid, 
        m.msg msg, 
        m.valid valid, 
        c.name pc_name,
        c.dept_name dept_name,
        p.is_read is_read 
        FROM 
        message m, 
        pc_for_message p,
        computer c
        WHERE 
        p.message_id = m.id AND 
        c.id = p.pcid AND
        valid = 'Y'";

        public const string MESSAGE_SELECT_ALL2 = @"SELECT 
        m.type type, 
        m.read_count read_count, 
        m.create_date create_date,
        m.id id,
        c.dept_id dept_id,
        p.pcid pcid, 
        m.msg msg, 
        m.valid valid, 
        c.name pc_name,
        c.dept_name dept_name,
        p.is_read is_read 
        FROM 
        (SELECT * FROM message WHERE id > @start limit @limit) m, 
        pc_for_message p,
        computer c
        WHERE 
        p.message_id = m.id AND 
        c.id = p.pcid AND
        valid = 'Y'
        ORDER BY m.create_date DESC";

        /// <summary>
        /// Every active message of one pc, read or not. The inner join to computer drops the rows
        /// if the pc row is gone.
        /// </summary>
        public const string MESSAGE_SELECT_BYPCID = @"SELECT 
        m.type type, 
        m.read_count read_count, 
        m.create_date create_date,
        m.id id,
        c.dept_id dept_id,
        p.pcid pcid, 
        m.msg msg, 
        m.valid valid, 
        c.name pc_name,
        c.dept_name dept_name,
        p.is_read is_read 
        FROM 
        message m, 
        pc_for_message p,
        computer c
        WHERE 
        p.message_id = m.id AND 
        c.id = p.pcid AND
        valid = 'Y' AND
        p.pcid=@pcid";

        /// <summary>
        /// pfm_id is the pc_for_message row id. A caller can mark that single delivery read with
        /// it.
        /// </summary>
        public const string MESSAGE_SELECT_BYPCIDANDNOTREAD = @"SELECT 
        m.type type, 
        m.read_count read_count, 
        m.create_date create_date,
        m.id id,
        c.dept_id dept_id,
        p.pcid pcid, 
        m.msg msg, 
        m.valid valid, 
        c.name pc_name,
        c.dept_name dept_name,
        p.is_read is_read,
        p.id pfm_id
        FROM 
        message m, 
        pc_for_message p,
        computer c
        WHERE 
        p.message_id = m.id AND 
        c.id = p.pcid AND
        valid = 'Y' AND
        p.pcid=@pcid AND
        p.is_read='N'";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string MESSAGE_GETMAXID = @"SELECT max(id) id FROM message";

        #endregion
        #region AUTOEXAM
        /// <summary>
        /// The caller binds create_date, and that value decides whether AUTOEXAM_SELECT returns
        /// this row.
        /// </summary>
        public const string AUTOEXAM_ADDDB = @"INSERT INTO auto_exam (auto, type, weekday, day, time, create_date) VALUES (@auto, @type, @weekday, @day, @time, @create_date)";

        /// <summary>
        /// create_date is in SET, so editing a row can change which row counts as newest.
        /// </summary>
        public const string AUTOEXAM_UPDATE = @"UPDATE auto_exam SET auto=@auto, type=@type, weekday=@weekday, day=@day, time=@time, create_date=@create_date WHERE id = @id";

        /// <summary>
        /// Deleting the newest row puts the next newest one in force.
        /// </summary>
        public const string AUTOEXAM_DELETE = @"DELETE FROM auto_exam WHERE id=@id";

        /// <summary>
        /// auto_exam is read as a log of settings. The newest create_date is the one in force, and
        /// older rows are kept but ignored.
        /// </summary>
        public const string AUTOEXAM_SELECT = @"SELECT id, auto, type, weekday, day, time, create_date FROM auto_exam ORDER BY create_date DESC LIMIT 1";

        #endregion
        #region COMPUTERBASICUSE

        /// <summary>
        /// Uses the same scheme as auto_exam: create_date is bound by the caller and ranks the row
        /// for COMPUTERBASICUSE_SELECT.
        /// </summary>
        public const string COMPUTERBASICUSE_ADDDB = @"INSERT INTO computer_basic_use (from_time, to_time, saturday, sunday, holiday, type, alarm_start, alarm_interval, do_capture, capture_interval, create_date) VALUES (@from_time, @to_time, @saturday, @sunday, @holiday, @type, @alarm_start, @alarm_interval, @do_capture, @capture_interval, @create_date)";

        /// <summary>
        /// create_date is in SET and can change which row is current.
        /// </summary>
        public const string COMPUTERBASICUSE_UPDATE = @"UPDATE computer_basic_use SET from_time=@from_time, to_time=@to_time, saturday=@saturday, sunday=@sunday, holiday=@holiday, type=@type, alarm_start=@alarm_start, alarm_interval=@alarm_interval, do_capture=@do_capture, capture_interval=@capture_interval, create_date=@create_date WHERE id = @id";

        /// <summary>
        /// Removing the newest row puts the previous one back in force.
        /// </summary>
        public const string COMPUTERBASICUSE_DELETE = @"DELETE FROM computer_basic_use WHERE id=@id";

        /// <summary>
        /// Like auto_exam, only the newest row by create_date is in effect.
        /// </summary>
        public const string COMPUTERBASICUSE_SELECT = @"SELECT id, from_time, to_time, saturday, sunday, holiday, type, alarm_start, alarm_interval, do_capture, capture_interval, create_date FROM computer_basic_use ORDER BY create_date DESC LIMIT 1";

        #endregion
        #region HOLIDAY

        /// <summary>
        /// id is left to the table. date is stored as bound, and HOLIDAY_ISHOLIDAY compares it by
        /// equality.
        /// </summary>
        public const string HOLIDAY_ADDDB = @"INSERT INTO holiday (date, name, note) VALUES (@date, @name, @note)";

        /// <summary>
        /// Moving a holiday's date changes which date HOLIDAY_ISHOLIDAY reports.
        /// </summary>
        public const string HOLIDAY_UPDATE = @"UPDATE holiday SET date=@date, name=@name, note=@note WHERE id = @id";

        /// <summary>
        /// Removes one holiday by id.
        /// </summary>
        public const string HOLIDAY_DELETE = @"DELETE FROM holiday WHERE id=@id";

        /// <summary>
        /// Sorted by date, not by id.
        /// </summary>
        public const string HOLIDAY_SELECT = @"SELECT id, date, name, note FROM holiday ORDER BY date";
        /// <summary>
        /// A count above zero marks the date a holiday. A date entered twice gives 2, so a test for
        /// above zero holds where a test for exactly one would not.
        /// </summary>
        public const string HOLIDAY_ISHOLIDAY = @"SELECT COUNT(*) count FROM holiday WHERE date = @date";
        #endregion
        #region USBPROTECTION

        /// <summary>
        /// end_date and end_note are not listed, so they start at the column default until
        /// USBPROTECTION_UPDATE fills them. type decides which scope field the selects read:
        /// dept_id for 'D' and pcid for 'P'.
        /// </summary>
        public const string USBPROTECTION_ADDDB = @"INSERT INTO usb_protection (type, level, dept_id, pcid, start_date, note, valid, create_date) VALUES (@type, @level, @dept_id, @pcid, @start_date, @note, @valid, @create_date)";

        /// <summary>
        /// Writes end_date and end_note as well, so a caller has to bind both on every update and
        /// pass the current values to keep them.
        /// </summary>
        public const string USBPROTECTION_UPDATE = @"UPDATE usb_protection SET type=@type, level=@level, dept_id=@dept_id, pcid=@pcid, start_date=@start_date, note=@note, valid=@valid, create_date=@create_date, end_date=@end_date, end_note=@end_note WHERE id = @id";

        /// <summary>
        /// Removes one rule by id.
        /// </summary>
        public const string USBPROTECTION_DELETE = @"DELETE FROM usb_protection WHERE id=@id";

        /// <summary>
        /// Combines three scopes: type 'A' for all pcs, 'D' for one department and 'P' for one pc.
        /// Pc-scope rows whose pcid has no computer drop out because of the inner join. UNION
        /// removes duplicates, and the ORDER BY inside the first part has no effect on the final
        /// order, which is set by valid DESC.
        /// </summary>
        public const string USBPROTECTION_SELECT = @"(SELECT u.id id, u.dept_id dept_id, '' dept_name, u.pcid pcid, '' pc_name, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM usb_protection u WHERE (u.Type = 'A') order by u.valid DESC) UNION (SELECT u.id id, u.dept_id dept_id, d.name dept_name, u.pcid pcid, '' pc_name, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM (SELECT * FROM usb_protection WHERE type = 'D') u LEFT OUTER JOIN department d ON u.dept_id = d.id) UNION (SELECT u.id id, u.dept_id dept_id, u.dept_name, u.pcid pcid, c.name pc_name, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM (SELECT u.id id, u.dept_id dept_id, d.name dept_name, u.pcid pcid, u.start_date start_date, u.valid valid, u.create_date create_date, u.note note, u.type type, u.level level, u.end_date, u.end_note FROM (SELECT * FROM usb_protection WHERE type = 'P') u LEFT OUTER JOIN department d ON u.dept_id = d.id) u, computer c WHERE u.pcid = c.id) order by valid DESC";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string USBPROTECTION_GETMAXID = @"SELECT max(id) id FROM usb_protection";

        /// <summary>
        /// Picks every rule that applies to this pc, whether global, for its department or for the
        /// pc itself, and skips rows with valid 'N'. The caller must pass both the pc's dept_id and
        /// its pcid. valid DESC lists 'Y' before 'N' when both are kept, and 'N' rows are already
        /// excluded here.
        /// </summary>
        public const string USBPROTECTION_SELECT_BYPC = @"SELECT 
                                            id,
                                            dept_id,
                                            pcid,
                                            start_date,
                                            valid,
                                            create_date,
                                            note,
                                            type,
                                            level,
                                            end_date, 
                                            end_note 
                                            FROM 
                                                usb_protection 
                                            WHERE 
                                                NOT valid = 'N' AND
                                                (type = 'A' OR (type = 'D' AND dept_id=@dept_id) OR (type = 'P' AND pcid=@pcid))
                                                ORDER BY valid DESC";

        /// <summary>
        /// Active rules with valid 'Y' are returned regardless of date. Ended rules with valid 'N'
        /// appear only when start_date falls in [from_date, to_date). Paging is on ids before this
        /// filter, so pages can be short.
        /// </summary>
        public const string USBPROTECTION_SELECT_BYCREATEDATE = @"
                                            SELECT 
                                            u.id,
                                            u.dept_id,
                                            d.name dept_name, 
                                            u.pcid, 
                                            c.name pc_name,
                                            u.start_date,
                                            u.valid,
                                            u.create_date,
                                            u.note,
                                            u.type,
                                            u.level,
                                            u.end_date, 
                                            u.end_note 
                                            FROM 
                                                (SELECT * FROM usb_protection WHERE id > @start LIMIT @limit) u 
                                            LEFT OUTER JOIN 
                                                department d ON u.dept_id = d.id 
                                            LEFT OUTER JOIN 
                                                computer c ON u.pcid = c.id 
                                            WHERE 
                                                valid = 'Y' OR
                                                (valid = 'N' AND
                                               (start_date >= @from_date AND start_date < @to_date))
                                            ORDER BY u.id DESC";
        #endregion
        #region PCUSE

        /// <summary>
        /// reportsettings is read as one row. If it has more rows, the caller gets the first one
        /// the server returns.
        /// </summary>
        public const string PCUSE_YN = "SELECT pc_use_yn FROM reportsettings";
        /// <summary>
        /// dept_id is stored on each pc_use row when it is written, while the selects show
        /// dept_name from the computer's current copy. After a pc moves, the two can name different
        /// departments.
        /// </summary>
        public const string PCUSE_ADDDB = @"INSERT INTO pc_use (dept_id, pcid, on_time, off_time) VALUES (@dept_id, @pcid, @on_time, @off_time)";

        /// <summary>
        /// Rewrites every column of one session row, matched by id.
        /// </summary>
        public const string PCUSE_UPDATE = @"UPDATE pc_use SET dept_id=@dept_id, pcid=@pcid, on_time=@on_time, off_time=@off_time WHERE id = @id";

        /// <summary>
        /// Removes one session row by id.
        /// </summary>
        public const string PCUSE_DELETE = @"DELETE FROM pc_use WHERE id=@id";

        /// <summary>
        /// Pages on pc_use ids first, then filters on on_time. A page can therefore be empty while
        /// later ids still hold matching rows. PCUSE_SELECT2 filters first and pages afterwards.
        /// </summary>
        public const string PCUSE_SELECT = @"SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE id > @start limit @limit) p LEFT OUTER JOIN computer c ON c.id = p.pcid WHERE p.on_time >= @from_date AND p.on_time < @to_date ORDER BY p.on_time DESC";

        public const string PCUSE_SELECT2 = @"SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE on_time >= @from_date AND on_time < @to_date) p LEFT OUTER JOIN computer c ON c.id = p.pcid ORDER BY p.on_time DESC LIMIT @limit offset @start";

        public const string PCUSE_SELECT_BYPC = @"SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE on_time >= @from_date AND on_time < @to_date) p LEFT OUTER JOIN computer c ON c.id = p.pcid WHERE c.id = @pcid ORDER BY p.on_time DESC LIMIT @limit offset @start";

        /// <summary>
        /// Filters on the computer's current dept_id, not the dept_id stored on the session row.
        /// </summary>
        public const string PCUSE_SELECT_BYDEPT = @"SELECT p.id id, p.pcid pcid, p.dept_id dept_id, c.dept_name dept_name, p.on_time, p.off_time, c.name pc_name FROM (SELECT * FROM pc_use WHERE on_time >= @from_date AND on_time < @to_date) p LEFT OUTER JOIN computer c ON c.id = p.pcid WHERE c.dept_id = @dept_id ORDER BY p.on_time DESC LIMIT @limit offset @start";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string PCUSE_GETMAXID = @"SELECT max(id) id FROM pc_use";


        #endregion
        #region PIPE
        /// <summary>
        /// Nothing here prevents a second row for the same pcid. If one exists, PIPE_UPDATE renames
        /// all of them together.
        /// </summary>
        public const string PIPE_ADDDB = @"INSERT INTO pipe (pcid, name) VALUES (@pcid, @name)";

        /// <summary>
        /// Updates by pcid, so each pc is expected to have a single pipe row. PIPE_EXIST tells a
        /// caller whether to add or update.
        /// </summary>
        public const string PIPE_UPDATE = @"UPDATE pipe SET name=@name WHERE pcid=@pcid";

        /// <summary>
        /// Returns no row when the pc has none, and more than one when rows were added twice.
        /// </summary>
        public const string PIPE_SELECT = @"SELECT name FROM pipe WHERE pcid=@pcid";

        /// <summary>
        /// COUNT(name) skips null names, so a row whose name is null counts 0.
        /// </summary>
        public const string PIPE_EXIST = @"SELECT COUNT(name) cnt FROM pipe WHERE pcid=@pcid";
        #endregion
        #region MESSAGEFILE

        /// <summary>
        /// id is left to the table, and message_id is stored as bound.
        /// </summary>
        public const string MESSAGEFILE_ADD = @"INSERT INTO message_file (message_id, name) VALUES (@message_id, @name)";

        /// <summary>
        /// Changing message_id moves an attachment to another message.
        /// </summary>
        public const string MESSAGEFILE_UPDATE = @"UPDATE message_file SET message_id=@message_id, name=@name WHERE id = @id";

        /// <summary>
        /// Removes one attachment row by id.
        /// </summary>
        public const string MESSAGEFILE_DELETE = @"DELETE FROM message_file WHERE id=@id";

        /// <summary>
        /// Removes every attachment row of a message. MESSAGE_DELETE leaves these rows.
        /// </summary>
        public const string MESSAGEFILE_DELETEBYMESSAGEID = @"DELETE FROM message_file WHERE message_id=@message_id";

        /// <summary>
        /// Attachments of one message, in id order.
        /// </summary>
        public const string MESSAGEFILE_SELECTBYMESSAGEID = @"SELECT id, message_id, name FROM message_file WHERE message_id=@message_id ORDER BY id";

        #endregion
        #region EVENTLOG
        /// <summary>
        /// Reads eventlog_yn from reportsettings in the same way PCUSE_YN reads its flag.
        /// </summary>
        public const string EVENTLOG_YN = "SELECT eventlog_yn FROM reportsettings";

        /// <summary>
        /// Returns a count of identical entries. A caller uses it to skip adding an event already
        /// stored. The query has no alias, so the count is read by position.
        /// </summary>
        public const string EVENTLOG_EXIST = @"SELECT COUNT(id) FROM eventlog WHERE eventid = @eventid AND event_date = @event_date AND software = @software AND event_user = @event_user AND pcid = @pcid";

        /// <summary>
        /// id is left to the table. EVENTLOG_EXIST compares eventid, event_date, software,
        /// event_user and pcid, so description and event_name play no part in finding duplicates.
        /// </summary>
        public const string EVENTLOG_ADD = @"INSERT INTO eventlog (eventid, event_date, software, description, event_user, pcid, event_name) VALUES (@eventid, @event_date, @software, @description, @event_user, @pcid, @event_name)";

        /// <summary>
        /// Rewrites every column of one event row, matched by id.
        /// </summary>
        public const string EVENTLOG_UPDATE = @"UPDATE eventlog SET eventid=@eventid, event_date=@event_date, software=@software, description=@description, event_user=@event_user, pcid=@pcid, event_name=@event_name WHERE id = @id";

        /// <summary>
        /// Removes one event row by id.
        /// </summary>
        public const string EVENTLOG_DELETE = @"DELETE FROM eventlog WHERE id=@id";

        public const string EVENTLOG_SELECT_BYDATE = @"SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE id > @start limit @limit) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE e.event_date >= @from_date AND e.event_date <= @to_date ORDER BY e.event_date DESC";

        public const string EVENTLOG_SELECT_BYDATE2 = @"SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE event_date >= @from_date AND event_date <= @to_date) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE e.software LIKE @search_text ORDER BY e.event_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// WHERE c.id on the left-joined computer drops events of deleted pcs.
        /// </summary>
        public const string EVENTLOG_SELECT_BYDATE_ANDPC = @"SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE event_date >= @from_date AND event_date <= @to_date) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE c.id = @pcid AND e.software LIKE @search_text ORDER BY e.event_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// The department test uses the computer's current dept_id.
        /// </summary>
        public const string EVENTLOG_SELECT_BYDATE_ANDDEPT = @"SELECT e.id, e.eventid, e.event_date, e.software, e.description, e.event_user, e.pcid, e.event_name, c.name computer_name, c.dept_id dept_id, c.dept_name dept_name FROM (SELECT * FROM eventlog WHERE event_date >= @from_date AND event_date <= @to_date) e LEFT OUTER JOIN computer c ON e.pcid = c.id WHERE c.dept_id = @dept_id AND e.software LIKE @search_text ORDER BY e.event_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string EVENTLOG_GETMAXID = @"SELECT max(id) id FROM eventlog";
        #endregion
        #region EVENTREQUEST
        /// <summary>
        /// Only the request row is written. Each target pc gets a row in exam_request_pc through
        /// EXAMREQUESTPC_ADD, and the exam selects join those rows by exam_request_id.
        /// </summary>
        public const string EXAMREQUEST_ADD = @"INSERT INTO exam_request (pcid, reg, exe, msi, file, file_name, font, eventlog, status, create_date, modify_date) VALUES (@pcid, @reg, @exe, @msi, @file, @file_name, @font, @eventlog, @status, @create_date, @modify_date)";

        /// <summary>
        /// create_date is not in SET, so it keeps its inserted value.
        /// </summary>
        public const string EXAMREQUEST_UPDATE = @"UPDATE exam_request SET pcid=@pcid, reg=@reg, exe=@exe, msi=@msi, file=@file, file_name=@file_name, font=@font, eventlog=@eventlog, status=@status, modify_date=@modify_date WHERE id = @id";

        /// <summary>
        /// exam_request_pc and pcsoftware rows that carry this id are left in place. The exam
        /// selects inner-join exam_request and stop showing them, and
        /// PCSOFTWARE_DISTINCT_SOFTWARE_BYPCID returns nothing for a pc whose latest scan was this
        /// one.
        /// </summary>
        public const string EXAMREQUEST_DELETE = @"DELETE FROM exam_request WHERE id=@id";

        /// <summary>
        /// Despite the name, there is no pcid filter. It returns every exam row for every pc, with
        /// one line per exam_request_pc row. create_date is unqualified, and only p.create_date is
        /// selected, although e also has such a column. MySQL resolves ORDER BY create_date to the
        /// selected alias, so rows sort by p.create_date.
        /// </summary>
        public const string EXAMREQUEST_SELECT_BYPCID = @"SELECT e.id, p.pcid, c.name, c.ip, c.dept_id, c.dept_name, e.reg, e.exe, e.msi, e.file, e.file_name, e.font, e.eventlog, p.status, p.create_date, p.modify_date FROM exam_request e, computer c, exam_request_pc p WHERE p.pcid = c.id AND e.id = p.exam_request_id ORDER BY create_date";

        /// <summary>
        /// One row per pc in the exam, with that pc's status and dates. Pcs whose computer row is
        /// gone drop out.
        /// </summary>
        public const string EXAMREQUEST_SELECT_BYEXAMID = @"SELECT e.id, p.pcid, c.name, c.ip, e.reg, e.exe, e.msi, e.file, e.file_name, e.font, e.eventlog, p.status, p.create_date, p.modify_date FROM exam_request e, computer c, exam_request_pc p WHERE p.pcid = c.id AND e.id = p.exam_request_id AND e.id = @exam_request_id";

        /// <summary>
        /// e.status 'E' is tested on the request, while the status returned is the pc's own
        /// p.status. There is no ORDER BY.
        /// </summary>
        public const string EXAMREQUEST_SELECT_EXAMLIST_BYPCID = @"SELECT e.id, p.pcid, e.reg, e.exe, e.msi, e.file, e.file_name, p.status, e.font, e.eventlog, p.create_date, p.modify_date FROM exam_request e, exam_request_pc p WHERE e.id = p.exam_request_id AND e.status='E' AND p.pcid = @pcid";

        /// <summary>
        /// Status 'R' marks exam rows not yet done, and the newest comes first.
        /// </summary>
        public const string EXAMREQUEST_SELECT_EXAMLIST_BYPCID_NOTDONE = @"SELECT e.id, p.pcid, e.reg, e.exe, e.msi, e.file, e.file_name, p.status, e.font, e.eventlog, p.create_date, p.modify_date FROM exam_request e, exam_request_pc p WHERE e.id = p.exam_request_id AND p.pcid = @pcid AND p.status = 'R' ORDER BY p.create_date DESC";

        /// <summary>
        /// The caller binds create_date. The latest-exam subqueries in the COMPUTER selects compare
        /// these dates, so the newest one decides which row they show.
        /// </summary>
        public const string EXAMREQUESTPC_ADD = @"INSERT INTO exam_request_pc (exam_request_id, status, pcid, create_date, modify_date) VALUES (@exam_request_id, @status, @pcid, @create_date, @modify_date)";

        /// <summary>
        /// Updates one pc's exam row by its own id.
        /// </summary>
        public const string EXAMREQUESTPC_UPDATE = @"UPDATE exam_request_pc SET status=@status, modify_date=@modify_date WHERE id=@id";

        /// <summary>
        /// Sets the status of every exam row of the pc, not only the latest one.
        /// </summary>
        public const string EXAMREQUESTPC_UPDATE_BYPCID = @"UPDATE exam_request_pc SET status=@status, modify_date=@modify_date WHERE pcid=@pcid";

        /// <summary>
        /// Matches on the exam and the pc together, so the pc's other exam rows stay as they were.
        /// </summary>
        public const string EXAMREQUESTPC_UPDATE_BYEXAMREQUESTID = @"UPDATE exam_request_pc SET status=@status, modify_date=@modify_date WHERE exam_request_id=@exam_request_id AND pcid=@pcid";

        /// <summary>
        /// Returns the newest row by create_date. When two rows tie, LIMIT 1 returns one of them.
        /// </summary>
        public const string EXAMREQUESTPC_SELECT_RECENT_EXAMREQUEST_BYPICD = @"SELECT p.id, p.exam_request_id, p.status, p.pcid, p.create_date, p.modify_date FROM exam_request_pc p WHERE p.pcid = @pcid ORDER BY p.create_date DESC LIMIT 1";

        #endregion
        #region SERVERINFO
        /// <summary>
        /// A second add leaves two rows. SERVERINFO_UPDATE then rewrites both together, and
        /// SERVERINFO_GETINFO returns both.
        /// </summary>
        public const string SERVERINFO_ADD = @"INSERT INTO server_info (tcp_server_ip, server_service_port, client_service_port, server_manager_port, client_tray_port, version, sam_server_ip, sam_server_port) VALUES (@tcp_server_ip, @server_service_port, @client_service_port, @server_manager_port, @client_tray_port, @version, @sam_server_ip, @sam_server_port)";

        /// <summary>
        /// There is no WHERE clause, so every server_info row is overwritten. The table is used as
        /// a single row of settings.
        /// </summary>
        public const string SERVERINFO_UPDATE = @"UPDATE server_info SET tcp_server_ip=@tcp_server_ip, server_service_port=@server_service_port, client_service_port=@client_service_port, server_manager_port=@server_manager_port, client_tray_port=@client_tray_port, version=@version, sam_server_ip=@sam_server_ip, sam_server_port=@sam_server_port";

        /// <summary>
        /// Clears the whole settings table.
        /// </summary>
        public const string SERVERINFO_DELETE = @"DELETE FROM server_info";

        /// <summary>
        /// No WHERE, so a caller reading one row gets the first one the server returns.
        /// </summary>
        public const string SERVERINFO_GETINFO = @"SELECT tcp_server_ip, server_service_port, client_service_port, server_manager_port, client_tray_port, version, sam_server_ip, sam_server_port FROM server_info";
        #endregion
        #region MESSAGE_FOR_PC

        /// <summary>
        /// The caller binds is_read. MESSAGE_SELECT_BYPCIDANDNOTREAD lists the rows that hold 'N'.
        /// </summary>
        public const string PCFORMESSAGE_ADD = @"INSERT INTO pc_for_message (message_id, pcid, is_read) VALUES (@message_id, @pcid, @is_read)";

        /// <summary>
        /// Rewrites one delivery row, matched by its own id.
        /// </summary>
        public const string PCFORMESSAGE_UPDATE = @"UPDATE pc_for_message SET message_id=@message_id, pcid=@pcid, is_read=@is_read WHERE id = @id";

        /// <summary>
        /// Removes one delivery. The message stays for its other pcs.
        /// </summary>
        public const string PCFORMESSAGE_DELETE = @"DELETE FROM pc_for_message WHERE id = @id";

        /// <summary>
        /// Looks up one pc_for_message row by its own id, not by message or pc.
        /// </summary>
        public const string PCFORMESSAGE_GETPCIDLIST = @"SELECT id, message_id, pcid, is_read FROM pc_for_message WHERE id=@id";

        /// <summary>
        /// exam_status and exam_date are the copies stored on computer. The inner join drops
        /// recipients whose computer row is gone.
        /// </summary>
        public const string PCFORMESSAGE_GETPCLIST = @"SELECT c.id, c.pid, c.name, c.status, c.ip, c.dept_id, c.dept_name, c.exam_status, c.exam_date, c.assign, c.is_control, c.is_admin, c.cpu, c.memory, c.os, c.graphic, c.c_version, c.s_version, c.mac, c.create_date, c.modify_date, p.is_read FROM computer c, pc_for_message p WHERE p.pcid=c.id AND p.message_id=@message_id";

        /// <summary>
        /// Marks by message and pc rather than by row id, so duplicate deliveries of the same pair
        /// change together.
        /// </summary>
        public const string PCFORMESSAGE_UPDATEISREAD = @"UPDATE pc_for_message SET is_read=@is_read WHERE message_id=@message_id AND pcid=@pcid";
        #endregion
        #region SERVER_SERVICE

        /// <summary>
        /// The caller binds create_date and modify_date, and id is left to the table.
        /// </summary>
        public const string SERVERSERVICE_ADD = @"INSERT INTO server_service (ip, status, create_date, modify_date) VALUES (@ip, @status, @create_date, @modify_date)";

        /// <summary>
        /// create_date is not in SET, so it keeps its inserted value.
        /// </summary>
        public const string SERVERSERVICE_UPDATE = @"UPDATE server_service SET ip=@ip, status=@status, modify_date=@modify_date WHERE id = @id";

        /// <summary>
        /// Removes one service row by id.
        /// </summary>
        public const string SERVERSERVICE_DELETE = @"DELETE FROM server_service  WHERE id = @id";

        /// <summary>
        /// Equality on ip. The query returns more than one row if the ip was added twice.
        /// </summary>
        public const string SERVERSERVICE_GET_FORIP = @"SELECT id, ip, status, create_date, modify_date FROM server_service WHERE ip = @ip";

        /// <summary>
        /// No filter and no ORDER BY.
        /// </summary>
        public const string SERVERSERVICE_GETLIST = @"SELECT id, ip, status, create_date, modify_date FROM server_service"; 

        /// <summary>
        /// Despite the name, this filters on status 'N'.
        /// </summary>
        public const string SERVERSERVICE_GETLIST_ON = @"SELECT id, ip, status, create_date, modify_date FROM server_service WHERE status ='N'"; 

        #endregion
        #region PRINT_JOB
        /// <summary>
        /// Reads print_job_yn from reportsettings, in the same way as the other settings flags.
        /// </summary>
        public const string PRINTJOB_YN = "SELECT print_job_yn FROM reportsettings";

        /// <summary>
        /// id is left to the table. job_id is stored as the printer reported it.
        /// </summary>
        public const string PRINTJOB_ADD = @"INSERT INTO print_job (pcid, job_id, name, submitter, status, create_date) VALUES (@pcid, @job_id, @name, @submitter, @status, @create_date)";

        /// <summary>
        /// create_date is in SET, and PRINTJOB_GET_BYPCID_JOBID_DATE finds jobs by that date, so
        /// changing it can move a job out of the range a lookup uses.
        /// </summary>
        public const string PRINTJOB_UPDATE = @"UPDATE print_job SET pcid=@pcid, job_id=@job_id, name=@name, submitter=@submitter, status=@status, create_date=@create_date WHERE id = @id";

        /// <summary>
        /// Removes one job row by id.
        /// </summary>
        public const string PRINTJOB_DELETE = @"DELETE FROM print_job WHERE id = @id";

        /// <summary>
        /// No filter and no ORDER BY.
        /// </summary>
        public const string PRINTJOB_GETLIST = @"SELECT id, pcid, job_id, name, submitter, status, create_date FROM print_job"; 

        /// <summary>
        /// A printer job_id repeats over time, so the date range keeps a lookup to the current job.
        /// Use [from_date, to_date) around the job's date.
        /// </summary>
        public const string PRINTJOB_GET_BYPCID_JOBID_DATE = @"SELECT id, pcid, job_id, name, submitter, status, create_date FROM print_job WHERE pcid=@pcid AND job_id=@job_id AND create_date >= @from_date AND create_date < @to_date"; 

        /// <summary>
        /// Half-open range on create_date, with no ORDER BY. The inner join drops jobs of deleted
        /// pcs.
        /// </summary>
        public const string PRINTJOB_REPORT_GETLIST = @"SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM print_job p, computer c WHERE p.pcid = c.id AND  p.create_date >= @from_date AND p.create_date < @to_date"; 

        /// <summary>
        /// Pages on print_job ids before the date filter, so a page can be short. Results come
        /// newest first.
        /// </summary>
        public const string PRINTJOB_REPORT_GETLIST2 = @"SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE id > @start LIMIT @limit) p, computer c WHERE p.pcid = c.id AND  p.create_date >= @from_date AND p.create_date < @to_date ORDER BY p.create_date DESC"; 

        public const string PRINTJOB_REPORT_GETLIST3 = @"SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.pcid = c.id AND p.name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start"; 

        public const string PRINTJOB_REPORT_GETLIST_BYPC = @"SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.pcid = c.id AND c.id = @pcid AND p.name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start"; 

        /// <summary>
        /// Filters on the computer's current dept_id.
        /// </summary>
        public const string PRINTJOB_REPORT_GETLIST_BYDEPT = @"SELECT p.pcid, p.name, p.submitter, p.status, p.create_date, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM print_job WHERE create_date >= @from_date AND create_date < @to_date) p, computer c WHERE p.pcid = c.id AND c.dept_id = @dept_id AND p.name LIKE @search_text ORDER BY p.create_date DESC LIMIT @limit offset @start"; 
        
        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string PRINTJOB_REPORT_GETMAXID = @"SELECT max(id) id FROM print_job"; 

        #endregion
        #region EXTENSION
        /// <summary>
        /// id is left to the table. Nothing here rejects a duplicate ext.
        /// </summary>
        public const string EXTENSION_ADD = @"INSERT INTO extension (ext) VALUES (@ext)";

        /// <summary>
        /// Changes one extension by id.
        /// </summary>
        public const string EXTENSION_UPDATE = @"UPDATE extension SET ext=@ext WHERE id = @id";

        /// <summary>
        /// Removes one extension by id.
        /// </summary>
        public const string EXTENSION_DELETE = @"DELETE FROM extension  WHERE id = @id";

        /// <summary>
        /// No ORDER BY.
        /// </summary>
        public const string EXTENSION_GETLIST = @"SELECT id, ext FROM extension"; 

        #endregion
        #region FILE_ACCESS
        /// <summary>
        /// Reads file_access_yn from reportsettings, in the same way as the other flags.
        /// </summary>
        public const string FILEACCESS_YN = "SELECT file_access_yn FROM reportsettings";
        /// <summary>
        /// usb_access_id is not listed, so it takes the column default instead of a USB session id.
        /// FILEACCESS_ADD2 is the form that sets it.
        /// </summary>
        public const string FILEACCESS_ADD = @"INSERT INTO file_access (pcid, name, dir, ext, old_name, old_dir, old_ext, type, access_date, usb) VALUES (@pcid, @name, @dir, @ext, @old_name, @old_dir, @old_ext, @type, @access_date, @usb)";

        /// <summary>
        /// Binds usb_access_id as well, which ties the row to a usb_access session for
        /// FILEACCESS_REPORT_GETLISTBYUSBACCESS.
        /// </summary>
        public const string FILEACCESS_ADD2 = @"INSERT INTO file_access (pcid, name, dir, ext, old_name, old_dir, old_ext, type, access_date, usb, usb_access_id) VALUES (@pcid, @name, @dir, @ext, @old_name, @old_dir, @old_ext, @type, @access_date, @usb, @usb_access_id)";

        /// <summary>
        /// usb_access_id is not in SET, so it keeps its stored value.
        /// </summary>
        public const string FILEACCESS_UPDATE = @"UPDATE file_access SET pcid=@pcid, name=@name, dir=@dir, ext=@ext, old_name=@old_name, old_dir=@old_dir, old_ext=@old_ext, type=@type, access_date=@access_date, usb=@usb WHERE id = @id";

        /// <summary>
        /// Also rewrites usb_access_id, so the link to a USB session can change.
        /// </summary>
        public const string FILEACCESS_UPDATE2 = @"UPDATE file_access SET pcid=@pcid, name=@name, dir=@dir, ext=@ext, old_name=@old_name, old_dir=@old_dir, old_ext=@old_ext, type=@type, access_date=@access_date, usb=@usb, usb_access_id=@usb_access_id WHERE id = @id";

        /// <summary>
        /// Removes one file access row by id.
        /// </summary>
        public const string FILEACCESS_DELETE = @"DELETE FROM file_access WHERE id = @id";

        /// <summary>
        /// No USB columns, no filter and no ORDER BY.
        /// </summary>
        public const string FILEACCESS_GETLIST = @"SELECT id, pcid, name, dir, ext, old_name, old_dir, old_ext, type, access_date FROM file_access";

        /// <summary>
        /// Built from joined strings, so each piece has to keep its own trailing space. Without it,
        /// neighbouring words run together into invalid SQL, for example "c.name pc_nameFROM".
        /// </summary>
        public const string FILEACCESS_REPORT_GETLIST = "SELECT " +
                                                        "f.pcid, " +
                                                        "f.name, " +
                                                        "f.dir, " +
                                                        "f.old_name, " +
                                                        "f.old_dir, " +
                                                        "f.type, " +
                                                        "f.access_date, " +
                                                        "f.usb, " +
                                                        "f.usb_access_id, " +
                                                        "c.dept_id, c.dept_name, c.name pc_name " +
                                                        "FROM file_access f, computer c " +
                                                        "WHERE f.pcid = c.id AND " +
                                                        " f.access_date >= @from_date AND f.access_date < @to_date " +
                                                        "ORDER BY f.access_date desc";

        /// <summary>
        /// Pages on file_access ids before the date filter. The LEFT JOIN keeps accesses from
        /// computers that were deleted, with null pc fields.
        /// </summary>
        public const string FILEACCESS_REPORT_GETLIST2 = @"SELECT 
                                                            f.pcid, 
                                                            f.name, 
                                                            f.dir, 
                                                            f.old_name, 
                                                            f.old_dir, 
                                                            f.type, 
                                                            f.access_date, 
                                                            f.usb, 
                                                            f.usb_access_id,
                                                            c.dept_id,
                                                            c.dept_name,
                                                            c.name pc_name
                                                        FROM 
                                                            (SELECT * FROM file_access WHERE id > @start limit @limit) f
                                                        LEFT JOIN
                                                            computer c on f.pcid = c.id
                                                        WHERE f.access_date >= @from_date AND f.access_date < @to_date
                                                        ORDER BY f.access_date DESC";

        public const string FILEACCESS_REPORT_GETLIST3 = @"SELECT 
                                                            f.pcid, 
                                                            f.name, 
                                                            f.dir, 
                                                            f.old_name, 
                                                            f.old_dir, 
                                                            f.type, 
                                                            f.access_date, 
                                                            f.usb, 
                                                            f.usb_access_id,
                                                            c.dept_id,
                                                            c.dept_name,
                                                            c.name pc_name
                                                        FROM 
                                                            (SELECT * FROM file_access WHERE access_date >= @from_date AND access_date < @to_date) f
                                                        LEFT JOIN
                                                            computer c on f.pcid = c.id
                                                        WHERE f.name LIKE @search_text 
                                                        ORDER BY f.access_date DESC LIMIT @limit offset @start";

        public const string FILEACCESS_REPORT_GETLIST_BYPC = @"SELECT 
                                                            f.pcid, 
                                                            f.name, 
                                                            f.dir, 
                                                            f.old_name, 
                                                            f.old_dir, 
                                                            f.type, 
                                                            f.access_date, 
                                                            f.usb, 
                                                            f.usb_access_id,
                                                            c.dept_id,
                                                            c.dept_name,
                                                            c.name pc_name
                                                        FROM 
                                                            (SELECT * FROM file_access WHERE access_date >= @from_date AND access_date < @to_date) f
                                                        LEFT JOIN
                                                            computer c on f.pcid = c.id
                                                        WHERE c.id = @pcid AND f.name LIKE @search_text 
                                                        ORDER BY f.access_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Filters on the computer's current dept_id, so rows of deleted pcs drop out.
        /// </summary>
        public const string FILEACCESS_REPORT_GETLIST_BYDEPT = @"SELECT 
                                                            f.pcid, 
                                                            f.name, 
                                                            f.dir, 
                                                            f.old_name, 
                                                            f.old_dir, 
                                                            f.type, 
                                                            f.access_date, 
                                                            f.usb, 
                                                            f.usb_access_id,
                                                            c.dept_id,
                                                            c.dept_name,
                                                            c.name pc_name
                                                        FROM
                                                            (SELECT * FROM file_access WHERE access_date >= @from_date AND access_date < @to_date) f
                                                        LEFT JOIN
                                                            computer c on f.pcid = c.id
                                                        WHERE 
                                                            c.dept_id = @dept_id AND 
                                                            f.name LIKE @search_text 
                                                        ORDER BY f.access_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Returns the file events recorded while one USB device was attached. usb_access_id links
        /// back to usb_access.id.
        /// </summary>
        public const string FILEACCESS_REPORT_GETLISTBYUSBACCESS = @"SELECT f.pcid, f.name, f.dir, f.old_name, f.old_dir, f.type, f.access_date FROM file_access f WHERE f.usb_access_id = @usb_access_id ORDER BY f.access_date desc";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string FILEACCESS_REPORT_GETMAXID = @"SELECT max(id) id FROM file_access";

        #endregion
        #region SCREEN_CAPTURE
        /// <summary>
        /// id is left to the table. file_date and file_time are stored as separate columns.
        /// </summary>
        public const string SCREENCAPTURE_ADD = @"INSERT INTO screen_capture (pcid, file_name, file_date, file_time) VALUES (@pcid, @file_name, @file_date, @file_time)";

        /// <summary>
        /// Rewrites one capture row, matched by id.
        /// </summary>
        public const string SCREENCAPTURE_UPDATE = @"UPDATE screen_capture SET pcid=@pcid, file_name=@file_name, file_date=@file_date, file_time=@file_time WHERE id = @id";

        /// <summary>
        /// Removes one capture row by id.
        /// </summary>
        public const string SCREENCAPTURE_DELETE = @"DELETE FROM screen_capture WHERE id = @id";

        /// <summary>
        /// No filter and no ORDER BY.
        /// </summary>
        public const string SCREENCAPTURE_GETLIST = @"SELECT id, pcid, file_name, file_date, file_time FROM screen_capture";

        /// <summary>
        /// The range is [from_date, to_date) on file_date only, and file_time plays no part in it.
        /// </summary>
        public const string SCREENCAPTURE_REPORT_GETLIST = @"SELECT 
                                                                s.pcid, 
                                                                s.file_name, 
                                                                s.file_date, 
                                                                s.file_time,
                                                                c.dept_id,
                                                                c.dept_name,
                                                                c.name pc_name
                                                              FROM 
                                                                screen_capture s, computer c 
                                                              WHERE 
                                                                s.pcid = c.id AND
                                                                s.file_date >= @from_date AND s.file_date < @to_date";

        #endregion
        #region SCREEN_CAPTURE_PC
        /// <summary>
        /// Nothing here stops a pc being listed twice, and SCREENCAPTUREPC_FINDBYID then returns
        /// two rows.
        /// </summary>
        public const string SCREENCAPTUREPC_ADD = @"INSERT INTO screen_capture_pc (pcid) VALUES (@pcid)";

        /// <summary>
        /// Moves one list entry to another pc.
        /// </summary>
        public const string SCREENCAPTUREPC_UPDATE = @"UPDATE screen_capture_pc SET pcid=@pcid WHERE id = @id";

        /// <summary>
        /// Removes one entry by row id. The pc stays on the list while another row with its pcid
        /// remains.
        /// </summary>
        public const string SCREENCAPTUREPC_DELETE = @"DELETE FROM screen_capture_pc WHERE id = @id";

        /// <summary>
        /// The inner join hides entries for deleted pcs.
        /// </summary>
        public const string SCREENCAPTUREPC_GETLIST = @"SELECT s.id, s.pcid, c.dept_id, c.dept_name, c.name pc_name FROM screen_capture_pc s, computer c WHERE s.pcid = c.id";

        /// <summary>
        /// Despite the name, this looks up by pcid. A pc is on the capture list when a row is
        /// returned.
        /// </summary>
        public const string SCREENCAPTUREPC_FINDBYID = @"SELECT id, pcid FROM screen_capture_pc WHERE pcid = @pcid";

        #endregion
        #region NETWORK_ACCESS
        /// <summary>
        /// id is left to the table. Addresses, names and ports are stored as bound.
        /// </summary>
        public const string NETWORKACCESS_ADD = @"INSERT INTO network_access (pcid, src_ip, src_name, src_port, dst_ip, dst_name, dst_port, access_date) VALUES (@pcid, @src_ip, @src_name, @src_port, @dst_ip, @dst_name, @dst_port, @access_date)";

        /// <summary>
        /// Rewrites one connection row, matched by id.
        /// </summary>
        public const string NETWORKACCESS_UPDATE = @"UPDATE network_access SET pcid=@pcid, src_ip=@src_ip, src_name=@src_name, src_port=@src_port, dst_ip=@dst_ip, dst_name=@dst_name, dst_port=@dst_port, access_date=@access_date WHERE id = @id";

        /// <summary>
        /// Removes one connection row by id.
        /// </summary>
        public const string NETWORKACCESS_DELETE = @"DELETE FROM network_access WHERE id = @id";

        /// <summary>
        /// No filter and no ORDER BY.
        /// </summary>
        public const string NETWORKACCESS_GETLIST = @"SELECT id, pcid, src_ip, src_name, src_port, dst_ip, dst_name, dst_port, access_date FROM network_access";

        /// <summary>
        /// Half-open range on access_date, with no ORDER BY. The inner join drops connections of
        /// deleted pcs.
        /// </summary>
        public const string NETWORKACCESS_REPORT_GETLIST = @"SELECT 
                                                                f.pcid, 
                                                                f.src_ip, 
                                                                f.src_name, 
                                                                f.src_port, 
                                                                f.dst_ip, 
                                                                f.dst_name, 
                                                                f.dst_port, 
                                                                f.access_date,
                                                                c.dept_id,
                                                                c.dept_name,
                                                                c.name pc_name
                                                            FROM 
                                                                network_access f, computer c 
                                                            WHERE 
                                                                f.pcid = c.id AND
                                                                f.access_date >= @from_date AND f.access_date < @to_date";
        #endregion
        #region PCSOFTWARE_DELETE
        /// <summary>
        /// rdate is the time PCSOFTWAREDELETE_GETLIST filters and sorts on. is_read and is_delete
        /// start at the values bound here.
        /// </summary>
        public const string PCSOFTWAREDELETE_ADD = @"INSERT INTO pcsoftware_delete (pcid, pcswid, is_read, is_delete, rdate) VALUES (@pcid, @pcswid, @is_read, @is_delete, @rdate)";

        /// <summary>
        /// The LEFT JOINs keep requests whose pc or software row has since been deleted. pcName,
        /// deptName and swName are null for those.
        /// </summary>
        public const string PCSOFTWAREDELETE_GETLIST = @"SELECT 
                                                            pd.id,
                                                            pd.pcid,
                                                            pd.pcswid,
                                                            pd.is_read,
                                                            pd.is_delete,
                                                            pd.rdate,
                                                            c.name pcName,
                                                            c.dept_id,
                                                            c.dept_name deptName,
                                                            p.name swName
                                                        FROM
                                                            (SELECT * FROM pcsoftware_delete WHERE id > @start LIMIT @limit) pd
                                                        LEFT OUTER JOIN
                                                            computer c ON pd.pcid = c.id
                                                        LEFT OUTER JOIN
                                                            pcsoftware p ON pd.pcswid = p.id
                                                        WHERE pd.rdate >= @from_date AND pd.rdate < @to_date ORDER BY pd.rdate DESC";

        /// <summary>
        /// Does not touch is_delete or rdate.
        /// </summary>
        public const string PCSOFTWAREDELETE_UPDATE = @"UPDATE pcsoftware_delete SET pcid=@pcid, pcswid=@pcswid, is_read=@is_read WHERE id = @id";

        /// <summary>
        /// Marks every delete request for that software row at once.
        /// </summary>
        public const string PCSOFTWAREDELETE_UPDATEREADBYPCSWID = @"UPDATE pcsoftware_delete SET is_read=@is_read WHERE pcswid = @pcswid";

        /// <summary>
        /// Sets is_delete on every request for that software row. Once the value is no longer 'N',
        /// PCSOFTWARE_DELETE_SELECT_REQUEST stops listing them.
        /// </summary>
        public const string PCSOFTWAREDELETE_UPDATEISDELETEBYPCSWID = @"UPDATE pcsoftware_delete SET is_delete=@is_delete WHERE pcswid = @pcswid";

        /// <summary>
        /// Removes one request row by id.
        /// </summary>
        public const string PCSOFTWAREDELETE_DELETE = @"DELETE FROM pcsoftware_delete WHERE id=@id";

        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string PCSOFTWAREDELETE_GETMAXID = @"SELECT max(id) id FROM pcsoftware_delete";

        #endregion
        
        #region USB_ACCESS
        /// <summary>
        /// Reads usb_access_yn from reportsettings, in the same way as the other flags.
        /// </summary>
        public const string USBACCESS_YN = "SELECT usb_access_yn FROM reportsettings";
        /// <summary>
        /// remove_date is left out, so it stays empty until USBACCESS_UPDATE records the removal.
        /// </summary>
        public const string USBACCESS_ADD = @"INSERT INTO usb_access (pcid, access_date, drive_name) VALUES (@pcid, @access_date, @drive_name)";

        /// <summary>
        /// Writes remove_date together with the other fields, so access_date and drive_name have to
        /// be bound again even when only the removal is being recorded.
        /// </summary>
        public const string USBACCESS_UPDATE = @"UPDATE usb_access SET pcid=@pcid, access_date=@access_date, remove_date=@remove_date, drive_name=@drive_name WHERE id = @id";

        /// <summary>
        /// file_access rows that carry this id in usb_access_id keep it.
        /// </summary>
        public const string USBACCESS_DELETE = @"DELETE FROM usb_access WHERE id = @id";

        /// <summary>
        /// Pages on ids before the date filter, like the other …GETLIST paged queries.
        /// </summary>
        public const string USBACCESS_GETLIST = @"SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM (SELECT * FROM usb_access WHERE id > @start limit @limit) a, computer c WHERE a.pcid = c.id AND  a.access_date >= @from_date AND a.access_date < @to_date ORDER BY a.access_date desc";

        public const string USBACCESS_GETLIST2 = @"SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM 
                                                    (SELECT * FROM usb_access WHERE access_date >= @from_date AND access_date < @to_date) a, computer c
                                                         WHERE a.pcid = c.id
                                                         ORDER BY a.access_date DESC LIMIT @limit offset @start";

        public const string USBACCESS_GETLIST_BYPC = @"SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM 
                                                    (SELECT * FROM usb_access WHERE access_date >= @from_date AND access_date < @to_date) a, computer c
                                                         WHERE a.pcid = c.id AND c.id = @pcid
                                                         ORDER BY a.access_date DESC LIMIT @limit offset @start";

        /// <summary>
        /// Filters on the computer's current dept_id.
        /// </summary>
        public const string USBACCESS_GETLIST_BYDEPT = @"SELECT a.id, a.pcid, a.access_date, a.remove_date, a.drive_name, c.dept_id, c.dept_name, c.name pc_name FROM 
                                                    (SELECT * FROM usb_access WHERE access_date >= @from_date AND access_date < @to_date) a, computer c
                                                         WHERE a.pcid = c.id AND c.dept_id = @dept_id
                                                         ORDER BY a.access_date DESC LIMIT @limit offset @start";
        /// <summary>
        /// Returns null when the table is empty.
        /// </summary>
        public const string USBACCESS_GETMAXID = @"SELECT max(id) id FROM usb_access";
        #endregion

        #region PROCESS_KEY
        /// <summary>
        /// id is left to the table. Nothing here prevents adding the same manufacturer and name
        /// pair twice, and PROCESSKEY_GETONE then returns both rows.
        /// </summary>
        public const string PROCESSKEY_ADD = @"INSERT INTO process_key (manufacturer, name) VALUES (@manufacturer, @name)";

        /// <summary>
        /// A rename changes what every process row with this process_key_id refers to.
        /// </summary>
        public const string PROCESSKEY_UPDATE = @"UPDATE process_key SET manufacturer=@manufacturer, name=@name WHERE id = @id";

        /// <summary>
        /// process rows that hold this id keep it.
        /// </summary>
        public const string PROCESSKEY_DELETE = @"DELETE FROM process_key  WHERE id = @id";

        /// <summary>
        /// No ORDER BY.
        /// </summary>
        public const string PROCESSKEY_GETLIST = @"SELECT id, manufacturer, name FROM process_key";

        /// <summary>
        /// Matches an exact manufacturer and name pair. process.process_key_id references the id
        /// returned here.
        /// </summary>
        public const string PROCESSKEY_GETONE = @"SELECT id, manufacturer, name FROM process_key WHERE manufacturer=@manufacturer AND name=@name";

        #endregion
        #region PROHIBITEDFILE
        /// <summary>
        /// id is left to the table. size and create_date are stored as bound.
        /// </summary>
        public const string PROHIBITEDFILE_ADD = @"INSERT INTO prohibited_file (product_name, file_name, company_name, version, copyright, trademark, size, create_date) VALUES (@product_name, @file_name, @company_name, @version, @copyright, @trademark, @size, @create_date)";

        /// <summary>
        /// create_date is in SET, so the original value must be bound to keep it.
        /// </summary>
        public const string PROHIBITEDFILE_UPDATE = @"UPDATE prohibited_file SET product_name=@product_name, file_name=@file_name, company_name=@company_name, version=@version, copyright=@copyright, trademark=@trademark, size=@size, create_date=@create_date WHERE id = @id";

        /// <summary>
        /// prohibited_file_pc rows with this id stay until PROHIBITEDFILEPC_DELETE_BYPROHIBITEDFILE
        /// removes them.
        /// </summary>
        public const string PROHIBITEDFILE_DELETE = @"DELETE FROM prohibited_file WHERE id = @id";

        /// <summary>
        /// No filter and no ORDER BY.
        /// </summary>
        public const string PROHIBITEDFILE_GETLIST = @"SELECT id, product_name, file_name, company_name, version, copyright, trademark, size, create_date FROM prohibited_file";

        /// <summary>
        /// Exact match on file_name, whatever pc the file is assigned to.
        /// </summary>
        public const string PROHIBITEDFILE_GETBYFILENAME = @"SELECT id, product_name, file_name, company_name, version, copyright, trademark, size, create_date FROM prohibited_file WHERE file_name=@file_name";

        /// <summary>
        /// Returns the file only when prohibited_file_pc assigns it to the given pc. The column
        /// there is pc_id, not pcid. A file assigned twice to the same pc comes back twice.
        /// </summary>
        public const string PROHIBITEDFILE_GETBYFILENAMEANDPC = @"SELECT pf.id, pf.product_name, pf.file_name, pf.company_name, pf.version, pf.copyright, pf.trademark, pf.size, pf.create_date FROM prohibited_file pf, prohibited_file_pc pfpc WHERE pf.file_name=@file_name AND pf.id = pfpc.prohibited_file_id AND  pfpc.pc_id = @pc_id";


        #endregion
        #region FILTERED_SOFTWARES
        /// <summary>
        /// id is left to the table. The table is spelled filterd_softwares in every statement, so
        /// that spelling is the name the database must have.
        /// </summary>
        public const string FILTERDSOFTWARES_ADD = @"INSERT INTO filterd_softwares (manufacturer, software) VALUES (@manufacturer, @software)";

        /// <summary>
        /// Rewrites one filter row, matched by id.
        /// </summary>
        public const string FILTERDSOFTWARES_UPDATE = @"UPDATE filterd_softwares SET manufacturer=@manufacturer, software=@software WHERE id = @id";

        /// <summary>
        /// Removes one filter row by id.
        /// </summary>
        public const string FILTERDSOFTWARES_DELETE = @"DELETE FROM filterd_softwares WHERE id = @id";

        /// <summary>
        /// Empties the table but leaves the id counter where it was, which FILTERDSOFTWARES_RESETID
        /// resets separately.
        /// </summary>
        public const string FILTERDSOFTWARES_DELETEALL = @"DELETE FROM filterd_softwares";

        /// <summary>
        /// No ORDER BY.
        /// </summary>
        public const string FILTERDSOFTWARES_GETLIST = @"SELECT id, manufacturer, software FROM filterd_softwares";

        /// <summary>
        /// Resets the counter so ids start low again after FILTERDSOFTWARES_DELETEALL. InnoDB
        /// raises the value anyway if rows with higher ids remain, so run it only on an empty
        /// table.
        /// </summary>
        public const string FILTERDSOFTWARES_RESETID = @"ALTER TABLE filterd_softwares AUTO_INCREMENT = 1";
        #endregion
        #region REMOTE_REQUEST
        /// <summary>
        /// The caller binds create_date, and that value ranks requests for
        /// REMOTEREQUEST_GETREQUEST.
        /// </summary>
        public const string REMOTEREQUEST_ADD = @"INSERT INTO remote_request (name, ip, request_size, create_date, request_data) VALUES (@name, @ip, @request_size, @create_date, @request_data)";

        /// <summary>
        /// create_date is in SET, so an edit can change which request is the newest for its ip.
        /// </summary>
        public const string REMOTEREQUEST_UPDATE = @"UPDATE remote_request SET name=@name, ip=@ip, request_data=@request_data, request_size=@request_size, create_date=@create_date WHERE id = @id";

        /// <summary>
        /// Removes one request by id.
        /// </summary>
        public const string REMOTEREQUEST_DELETE = @"DELETE FROM remote_request WHERE id = @id";

        /// <summary>
        /// Deletes all requests from the ip, not only the newest one returned by
        /// REMOTEREQUEST_GETREQUEST.
        /// </summary>
        public const string REMOTEREQUEST_DELETE_BYIP = @"DELETE FROM remote_request WHERE ip = @ip";

        /// <summary>
        /// Only the newest request per ip is read, and older rows stay until
        /// REMOTEREQUEST_DELETE_BYIP removes them.
        /// </summary>
        public const string REMOTEREQUEST_GETREQUEST = @"SELECT id, name, ip, request_size, create_date, request_data FROM remote_request WHERE ip=@ip ORDER BY create_date DESC LIMIT 1";
        #endregion
        #region PROHIBITEDFILEPC

        /// <summary>
        /// id is left to the table. Nothing here rejects assigning the same file to the same pc
        /// twice.
        /// </summary>
        public const string PROHIBITEDFILEPC_ADD = @"INSERT INTO prohibited_file_pc (pc_id, prohibited_file_id) VALUES (@pc_id, @prohibited_file_id)";

        /// <summary>
        /// Rewrites one assignment, matched by id.
        /// </summary>
        public const string PROHIBITEDFILEPC_UPDATE = @"UPDATE prohibited_file_pc SET pc_id=@pc_id, prohibited_file_id=@prohibited_file_id WHERE id = @id";

        /// <summary>
        /// Removes one assignment by id.
        /// </summary>
        public const string PROHIBITEDFILEPC_DELETE = @"DELETE FROM prohibited_file_pc WHERE id = @id";

        /// <summary>
        /// Removes every pc assignment of one prohibited file.
        /// </summary>
        public const string PROHIBITEDFILEPC_DELETE_BYPROHIBITEDFILE = @"DELETE FROM prohibited_file_pc WHERE prohibited_file_id = @prohibited_file_id";

        /// <summary>
        /// The LEFT JOIN keeps assigned pcs with no department, with a null dept_name.
        /// </summary>
        public const string PROHIBITEDFILEPC_GETLIST_BYPROHIBITEDFILE = @"SELECT 
                                                                                c.id id, c.name name, c.ip ip, c.dept_id dept_id, d.name dept_name 
                                                                          FROM 
                                                                                computer c 
                                                                          LEFT JOIN 
                                                                                department d ON c.dept_id = d.id 
                                                                          WHERE 
                                                                                c.id IN (SELECT pc_id FROM prohibited_file_pc WHERE prohibited_file_id = @prohibited_file_id) ORDER BY c.id";


        #endregion

    }

}
