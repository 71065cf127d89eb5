/*
 * Holds one PC asset record and moves such records to and from a MySQL database. Instances are
 * plain field bags exposed through properties. GetPCResourceListDB builds them from query rows,
 * while AddDB, UpdateDB and DeleteDB run caller-supplied SQL text with parameters bound from the
 * object's fields or from arguments. Each database method opens its own connection inside a using
 * block, so no connection is shared between calls. AddDB and UpdateDB rewrite some fields on the
 * object before binding, so afterwards the instance holds the values that were sent.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    public class PCResource
    {
        private String cid; // DB Unique ID
        private String pid; // 사번
        private String pcName; // PC_Name
        private String departName; // 부서
        private String ip; // IP
        private String macAddress; // Mac-Address
        private String deviceType; // 장비 종류
        private String purchaseDate; // 구매 날짜
        private String place; // 설치 위치
        private String pcOffReason; // PC 상태가 F일 경우, Off 이유가 들어감 (SAM PC_Status 변경 이유)
        private String note; // 비고
        private string samInstall; // SAM 설치 상태
        private char pcStatus; // PC Status Flag
        private char samInstallYn; //  SAM Install Run Flag
        /// <summary>
        /// Neither constructor sets these, so they hold DateTime.MinValue until assigned; rows
        /// loaded by GetPCResourceListDB get the DateTime(9999, 1, 1) value when the column is
        /// NULL.
        /// </summary>
        private DateTime clientOnTime, clientOffTime; // Client On/Off Time 

        /// <summary>
        /// Starts a record with pcStatus 'F', samInstallYn 'N' and the default install text;
        /// required text fields start empty while the optional ones start null, which is the form
        /// AddDB and UpdateDB would leave them in anyway.
        /// </summary>
        public PCResource() 
        {
            cid = "";
            pid = "";
            pcName = "";
            departName = "";
            ip = "";
            macAddress = null;
            deviceType = "";
            purchaseDate = null;
            place = null;
            pcOffReason = null;
            note = null;
            pcStatus = 'F';
            samInstallYn = 'N';
            samInstall = "미설치";
        }

        /// <summary>
        /// Copies the other record field by field; strings are immutable, so the copy shares no
        /// changeable state with r. Passing a null r throws NullReferenceException on the first
        /// field read.
        /// </summary>
        public PCResource(PCResource r)
        {
            cid = r.cid;
            pid = r.pid;
            pcName = r.pcName;
            departName = r.departName;
            ip = r.ip;
            macAddress = r.macAddress;
            deviceType = r.deviceType;
            purchaseDate = r.purchaseDate;
            place = r.place;
            pcOffReason = r.pcOffReason;
            note = r.note;
            pcStatus = r.pcStatus;
            samInstallYn = r.samInstallYn;
            samInstall = r.samInstall;
        }
        public String Cid  
        {
            get { return cid; }
            set { cid = value; }
        }

        public String Pid { 
            get { return pid; }
            set { pid = value; }
        }
        
        public String PcName { 
            get { return pcName; }
            set { pcName = value; }
        }

        public String DepartName
        {
            get { return departName; }
            set { departName = value; }
        }

        public String IP { 
            get { return ip; }
            set { ip = value; }
        }

        public String MacAddress { 
            get { return macAddress; }
            set { macAddress = value; }
        }

        public String DeviceType { 
            get { return deviceType; }
            set { deviceType = value; }
        }

        public String PurchaseDate { 
            get { return purchaseDate; }
            set { purchaseDate = value; }
        }

        public String Place {
            get { return place; }
            set { place = value; }
        }

        public String PcOffReason {
            get { return pcOffReason; }
            set { pcOffReason = value; }
        }
        
        public String Note {
            get { return note; }
            set { note = value; }
        }

        public string SamInstall
        {
            get { return samInstall; }
            set { samInstall = value; }
        }

        public char SamInstallYn
        {
            get { return samInstallYn; }
            set { samInstallYn = value; }
        }

        public DateTime ClientOffTime
        {
            get { return clientOffTime; }
            set { clientOffTime = value; }
        }

        public DateTime ClientOnTime
        {
            get { return clientOnTime; }
            set { clientOnTime = value; }
        }

        // DB에서 PC Resource List 가져오기
        public static void GetPCResourceListDB(string connectionString, string query, ref ArrayList pcResource)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                MySqlCommand cmd = new MySqlCommand(query, conn);
                // The list is cleared before the connection opens, so if opening or reading fails
                // the caller's list is left empty or holding only the rows read before the error.
                pcResource.Clear();

                try
                {
                    conn.Open();
                    MySqlDataReader myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        PCResource resource = new PCResource();
                        // Every column is read by name, so the query must return all of these
                        // columns under exactly these names; each text column is cast straight to
                        // string.
                        resource.Cid = (string)myReader["cid"];
                        resource.Pid = (string)myReader["pid"];
                        resource.PcName = (string)myReader["pc_name"];
                        resource.DepartName = (string)myReader["dept_name"];
                        resource.IP = (string)myReader["ip"];
                        resource.MacAddress = (string)myReader["mac"];
                        resource.SamInstall = (string)myReader["sam_install"];
                        resource.DeviceType = (string)myReader["device_type"];
                        resource.PurchaseDate = (string)myReader["purchase_date"];
                        resource.Place = (string)myReader["place"];
                        resource.PcOffReason = (string)myReader["pc_off_reason"];
                        resource.Note = (string)myReader["note"];
                        // A NULL time becomes the DateTime(9999, 1, 1) value instead of failing
                        // the cast; a non-NULL value must come back as a DateTime for the cast to
                        // succeed.
                        resource.ClientOnTime = (myReader["on_time"] == DBNull.Value) ? 
                                                new DateTime(9999, 1, 1) : (DateTime)myReader["on_time"];
                        resource.ClientOffTime = (myReader["off_time"] == DBNull.Value) ? 
                                                 new DateTime(9999, 1, 1) : (DateTime)myReader["off_time"];
                        pcResource.Add(resource);
                    }

                    // The reader is closed only when every row was read; the using block still
                    // disposes the connection on both the success and the error path.
                    myReader.Close();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        // Resource 하나 추가
        public void AddDB(string connectionString, string query)
        {
            // Inserts this record by running the caller's query, which must refer to the parameter
            // names bound below.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);

                try
                {
                   
                    if (string.IsNullOrEmpty(ip))
                        ip = "127.0.0.1";

                    // Empty strings in the optional fields become NULL in the database; these
                    // fields stay null on the object afterwards. PCRESOURCE_LIST reads such NULLs
                    // back as empty text, so GetPCResourceListDB's casts hold.
                    if (string.IsNullOrEmpty(macAddress))
                        macAddress = null;

                    if (string.IsNullOrEmpty(deviceType))
                        deviceType = null;

                    if (string.IsNullOrEmpty(purchaseDate))
                        purchaseDate = null;

                    if (string.IsNullOrEmpty(place))
                        place = null;

                    if (string.IsNullOrEmpty(pcOffReason))
                        pcOffReason = null;

                    if (string.IsNullOrEmpty(note))
                        note = null;

                    cmd.Parameters.AddWithValue("@pid", pid);
                    cmd.Parameters.AddWithValue("@pcName", pcName);
                    // pcName is bound twice, under @pcName and @orignPcName, so a query using
                    // either placeholder receives the same name.
                    cmd.Parameters.AddWithValue("@orignPcName", pcName);
                    cmd.Parameters.AddWithValue("@ip", ip);
                    cmd.Parameters.AddWithValue("@macAddress", macAddress);
                    // samInstallYn is a char, so the bound value is a single character such as the
                    // 'N' set by the default constructor.
                    cmd.Parameters.AddWithValue("@samInstallYn", samInstallYn);
                    cmd.Parameters.AddWithValue("@deviceType", deviceType);
                    cmd.Parameters.AddWithValue("@purchaseDate", purchaseDate);
                    cmd.Parameters.AddWithValue("@place", place);
                    cmd.Parameters.AddWithValue("@pcOffReason", pcOffReason);
                    cmd.Parameters.AddWithValue("@note", note);

                    cmd.Prepare();
                    // The affected-row count is not checked, so a statement that changes no row
                    // still returns normally.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        // Resource 하나 갱신
        public void UpdateDB(string connectionString, string query, string cid)
        {
            // Targets the row named by the cid argument rather than the cid field. Unlike AddDB,
            // it binds neither pid nor samInstallYn, so the query cannot set those columns through
            // parameters.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);

                try
                {

                    if (string.IsNullOrEmpty(ip))
                        ip = "127.0.0.1";

                    if (string.IsNullOrEmpty(macAddress))
                        macAddress = null;

                    if (string.IsNullOrEmpty(deviceType))
                        deviceType = null;

                    if (string.IsNullOrEmpty(purchaseDate))
                        purchaseDate = null;

                    if (string.IsNullOrEmpty(place))
                        place = null;

                    if (string.IsNullOrEmpty(pcOffReason))
                        pcOffReason = null;

                    if (string.IsNullOrEmpty(note))
                        note = null;

                    // @cid takes the argument, so the cid field of this object is neither used nor
                    // changed by the update.
                    cmd.Parameters.AddWithValue("@cid", cid);
                    cmd.Parameters.AddWithValue("@pcName", pcName);
                    cmd.Parameters.AddWithValue("@ip", ip);
                    cmd.Parameters.AddWithValue("@macAddress", macAddress);
                    cmd.Parameters.AddWithValue("@deviceType", deviceType);
                    cmd.Parameters.AddWithValue("@purchaseDate", purchaseDate);
                    cmd.Parameters.AddWithValue("@place", place);
                    cmd.Parameters.AddWithValue("@pcOffReason", pcOffReason);
                    cmd.Parameters.AddWithValue("@note", note);

                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        // Resource List 하나 삭제
        public static int DeleteDB(string connectionString, string query, string cid)
        {
            // Static, so no instance is needed. It returns the number of rows the query affected,
            // for example 0 when its condition matches no row.
            int ret = 0;
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);

                try
                {
                    // Only @cid is bound, so the query text must use that exact parameter name to
                    // select the row to delete.
                    cmd.Parameters.AddWithValue("@cid", cid);
                    cmd.Prepare();
                    ret = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // The count is returned from inside the using block; the connection is disposed as
                // the method exits.
                return ret;
            }
        }
        
    }
}
