/*
 * Maps one software purchase record to MySQL rows and back. Every SQL statement comes from the
 * caller; this class only binds named parameters and reads named result columns. Instance methods
 * act on the current object: AddDB derives the id and inserts the record plus its mapping-name
 * rows in one transaction, UpdateDB rewrites the record and replaces its mapping rows, and smaller
 * methods update counters or delete by id. Static loaders open a connection, turn each result row
 * into a new Software, close the reader, and then call GetLicenseListDB on every loaded object
 * over the still-open connection. Other finders return partly filled objects, install-history
 * SoftwareInstall rows, or plain name strings.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections;



namespace SAMLibrary
{
    /// <summary>
    /// Holds one record's columns as fields, plus query-only extras: purchase site, license list
    /// and mapping names. Instances are mutable, and every database method reads the fields at the
    /// moment it is called, so properties must be set before calling AddDB, UpdateDB, UpdateNum or
    /// the delete methods.
    /// </summary>
    public class Software
    {
        private string id;              // 일련번호
        private char type;              // 구분(M매출 U사내 S서비스)
        private string manufacturer;    // 제조사
        private string name;            // 부품명
        private string version;         // 버전
        private string unit;            // 수량단위(EA, JOB, SK)
        private char unit2;             // 라이센스 수량단위(L:라이센스, E:EA) 
        /// <summary>
        /// The full-record loaders other than GetSoftwareListByPCIDDB overwrite this with a space
        /// instead of reading a column, and the two FindSoftwareListForSoftwareLicense methods
        /// leave the constructor's 'N'.
        /// </summary>
        private char status;            // 상태(N정상 O초과 L분실)
        private int purchaseNum;        // 구매 수량
        private string period;          // 사용기간
        private string sn;              // 일련번호
        private DateTime purchaseDate;  // 구매일자
        private long price;             // 구매단가
        private DateTime renewDate;     // 갱신일자
        private int installNum;         // 설치수량
        private int exceedNum;          // 초과수량
        private int lostNum;            // 분실수량
        private string installFile;     // 설치파일
        private string note;            // 적요
        private DateTime createDate;    // 등록일자
        private DateTime modifyDate;    // 수정일자


        // 조회용
        private long data;                  // 설치 이력 조회시 사용됨
        private string url;                 // 구매처
        private string urlId;               // 구매처 ID
        private string urlPw;               // 구매처 Pw
        /// <summary>
        /// Holds License objects and is filled only by GetLicenseListDB, which appends;
        /// LicenseExist reports on its count.
        /// </summary>
        private ArrayList licenseList;      // 라이센스 리스트
        /// <summary>
        /// The null initializer is replaced by both constructors, so every constructed object
        /// starts with a list; AddDB and UpdateDB iterate it expecting string elements.
        /// </summary>
        private ArrayList softwaremappingList = null;  // 소프트웨어 매핑명 리스트

        #region Constructors

        /// <summary>
        /// Sets defaults for a new record: type 'U', status 'N', zero counts and price, and the
        /// purchase, renew, create and modify dates taken from the clock at construction. Strings
        /// and id stay null and unit2 stays '\0'. Loaders that skip a null or empty type or unit2
        /// column therefore leave these defaults in place, and ToString needs id assigned first.
        /// </summary>
        public Software()
        {
            type = 'U';
            status = 'N';
            purchaseNum = 0;
            // Each DateTime.Now call reads the clock separately, so the four dates can differ by a
            // few ticks; purchaseDate also feeds the id hash in AddDB, so an object whose purchase
            // date is never set gets an id that depends on when it was constructed.
            purchaseDate = System.DateTime.Now;
            price = 0;
            renewDate = DateTime.Now;
            installNum = 0;
            exceedNum = 0;
            lostNum = 0;
            createDate = DateTime.Now;
            modifyDate = DateTime.Now;


            data = 0;
            licenseList = new ArrayList();
            softwaremappingList = new ArrayList();

        }

        /// <summary>
        /// Copies every field of s, which must not be null. The two ArrayLists are new lists
        /// holding the same element references. Adding or removing entries on the copy therefore
        /// leaves s untouched, but a License object changed through one list is the same object
        /// seen through the other.
        /// </summary>
        public Software(Software s)
        {
            id = s.id;
            type = s.type;
            manufacturer = s.manufacturer;
            name = s.name;
            version = s.version;
            unit = s.unit;
            unit2 = s.unit2;
            status = s.status;
            purchaseNum = s.purchaseNum;
            period = s.period;
            sn = s.sn;
            purchaseDate = s.purchaseDate;
            price = s.price;
            renewDate = s.renewDate;
            installNum = s.installNum;
            exceedNum = s.exceedNum;
            lostNum = s.lostNum;
            installFile = s.installFile;
            note = s.note;
            createDate = s.createDate;
            modifyDate = s.modifyDate;
            data = s.data;
            url = s.url;
            urlId = s.urlId;
            urlPw = s.urlPw;
            licenseList = new ArrayList(s.licenseList);
            softwaremappingList = new ArrayList(s.softwaremappingList);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned by AddDB from a hash, by loaders from the id column, or by the caller before
        /// UpdateDB, UpdateNum and the delete methods, which all bind it as the row key.
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Loaders keep only the first character of the type column; when that column is null or
        /// empty they leave the default 'U'.
        /// </summary>
        public char Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return manufacturer;
            }
            set
            {
                manufacturer = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }
        /// <summary>
        /// Loaders take the first character of the unit2 column; when it is null or empty the value
        /// stays '\0' from construction, and AddDB or UpdateDB would bind that character as is.
        /// </summary>
        public char Unit2 { get => unit2; set => unit2 = value; }
        /// <summary>
        /// GetSoftwareListDB, GetSoftwareListDB2, GetSoftwareSearchListDB, GetSoftwareDB and
        /// GetSoftwareListByManufaturerDB set this to a space; only GetSoftwareListByPCIDDB reads
        /// it from the result.
        /// </summary>
        public char Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public int PurchaseNum
        {
            get
            {
                return purchaseNum;
            }
            set
            {
                purchaseNum = value;
            }
        }

        public string Period
        {
            get
            {
                return period;
            }
            set
            {
                period = value;
            }
        }

        public string Sn
        {
            get
            {
                return sn;
            }
            set
            {
                sn = value;
            }
        }

        public DateTime PurchaseDate
        {
            get
            {
                return purchaseDate;
            }
            set
            {
                purchaseDate = value;
            }
        }

        public long Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }

        public DateTime RenewDate
        {
            get
            {
                return renewDate;
            }
            set
            {
                renewDate = value;
            }
        }

        /// <summary>
        /// Together with ExceedNum and LostNum, this is the only data that UpdateNum writes back,
        /// so adjusting these three and calling UpdateNum avoids rewriting the whole record.
        /// </summary>
        public int InstallNum
        {
            get
            {
                return installNum;
            }
            set
            {
                installNum = value;
            }
        }

        public int ExceedNum
        {
            get
            {
                return exceedNum;
            }
            set
            {
                exceedNum = value;
            }
        }

        public int LostNum
        {
            get
            {
                return lostNum;
            }
            set
            {
                lostNum = value;
            }
        }

        public string InstallFile
        {
            get
            {
                return installFile;
            }
            set
            {
                installFile = value;
            }
        }

        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                note = value;
            }
        }

        public DateTime CreateDate
        {
            get
            {
                return createDate;
            }
            set
            {
                createDate = value;
            }
        }

        public DateTime ModifyDate
        {
            get
            {
                return modifyDate;
            }
            set
            {
                modifyDate = value;
            }
        }

        /// <summary>
        /// Filled only by the two FindSoftwareListForSoftwareLicense methods, from the i_id column;
        /// elsewhere it is 0 from the default constructor or copied by the copy constructor.
        /// </summary>
        public long Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        /// <summary>
        /// Loaders turn a null url, url_id or url_pw column into an empty string, so loaded objects
        /// never hold null here while new objects start with null.
        /// </summary>
        public string Url { get => url; set => url = value; }
        public string UrlId { get => urlId; set => urlId = value; }
        public string UrlPw { get => urlPw; set => urlPw = value; }
        /// <summary>
        /// Returns the live list, not a copy, so callers that add or remove items change this
        /// object; there is no setter, so only the constructors choose the list instance.
        /// </summary>
        public ArrayList LicenseList
        {
            get
            {
                return licenseList;
            }
        }

        /// <summary>
        /// Display text derived from the license count: "보기" when at least one License was loaded
        /// and "없음" when the list is empty. For example, an object loaded by GetSoftwareDB, which
        /// loads no licenses, always shows "없음".
        /// </summary>
        public string LicenseExist
        {
            get
            {
                if (licenseList.Count > 0)
                    return "보기";
                else
                    return "없음";
            }
        }

        /// <summary>
        /// Live list of mapping names with no setter; AddDB and UpdateDB cast each element to
        /// string in their foreach loops, so a non-string element throws InvalidCastException
        /// there.
        /// </summary>
        public ArrayList SoftwaremappingList
        {
            get
            {
                return softwaremappingList;
            }
        }
        /// <summary>
        /// Returns the id text. After the default constructor id is null until assigned, and
        /// calling ToString then throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return this.id.ToString();

        }
        #endregion


        #region 데이터베이스 지원 메소드

        // 추가
        public void AddDB(string connectionString, string query, string query2)
        {

            // Inserts this record with query and one row per mapping name with query2, on one
            // connection that the using block disposes on return or exception. query must use the
            // @id through @url_pw names bound below, and query2 must use @id and @mappingname.
            using (var connection = new MySqlConnection(connectionString))
            {

                connection.Open();

                // The main insert command is created with this transaction; Commit is reached only
                // after the insert and every mapping insert have run without an exception.
                MySqlTransaction myTrans = connection.BeginTransaction();
                MySqlCommand myCmd = new MySqlCommand(query, connection, myTrans);
                MySqlCommand myCmd2 = null;


                try
                {

                    // Replaces any id set before the call with a hash of type, name, manufacturer,
                    // version and purchaseDate joined into one string, with purchaseDate in its
                    // default ToString form. Because char + string concatenates, type 'U' with
                    // name "abc" starts the string as "Uabc". The result is stored in the field
                    // before any statement runs, so the mapping rows and later calls use it.
                    id = HashUtility.SHA256(type + name + manufacturer + version + this.purchaseDate);
                    myCmd.Parameters.AddWithValue("@id", id);
                    myCmd.Parameters.AddWithValue("@type", type);
                    myCmd.Parameters.AddWithValue("@manufacturer", manufacturer);
                    myCmd.Parameters.AddWithValue("@name", name);
                    myCmd.Parameters.AddWithValue("@version", version);
                    myCmd.Parameters.AddWithValue("@unit", unit);
                    myCmd.Parameters.AddWithValue("@unit2", unit2);
                    myCmd.Parameters.AddWithValue("@status", status);
                    myCmd.Parameters.AddWithValue("@purchase_num", purchaseNum);
                    myCmd.Parameters.AddWithValue("@period", period);
                    myCmd.Parameters.AddWithValue("@sn", sn);
                    myCmd.Parameters.AddWithValue("@purchase_date", purchaseDate);
                    myCmd.Parameters.AddWithValue("@price", price);
                    myCmd.Parameters.AddWithValue("@renew_date", renewDate);
                     myCmd.Parameters.AddWithValue("@install_num", installNum);
                    myCmd.Parameters.AddWithValue("@exceed_num", exceedNum);
                    myCmd.Parameters.AddWithValue("@lost_num", lostNum);
                    myCmd.Parameters.AddWithValue("@install_file", installFile);
                    myCmd.Parameters.AddWithValue("@note", note);
                    myCmd.Parameters.AddWithValue("@create_date", createDate);
                    myCmd.Parameters.AddWithValue("@modify_date", modifyDate);
                    myCmd.Parameters.AddWithValue("@url", url);
                    myCmd.Parameters.AddWithValue("@url_id", urlId);
                    // UpdateDB binds the same 24 names, so one parameter naming scheme serves both
                    // the insert and the update statement.
                    myCmd.Parameters.AddWithValue("@url_pw", UrlPw);




                    // Prepare sends the statement text with its placeholders to the server before
                    // ExecuteNonQuery runs it with the bound values.
                    myCmd.Prepare();
                    myCmd.ExecuteNonQuery();

                    // An empty mapping list skips the second command entirely, so only the main
                    // row is written.
                    if (this.SoftwaremappingList.Count > 0)
                    {
                        myCmd2 = new MySqlCommand(query2, connection);

                        // The counter separates the first pass, which creates the two parameters,
                        // from later passes, which reuse them and only change their values. For
                        // the list "A","B", pass 0 adds @id and @mappingname="A" and executes;
                        // pass 1 sets @mappingname to "B" and executes, giving two rows with the
                        // same id.
                        int i = 0;
                        foreach (string mappingname in this.SoftwaremappingList)
                        {
                            if (i == 0)
                            {
                                myCmd2.Parameters.AddWithValue("@id", this.Id);
                                myCmd2.Parameters.AddWithValue("@mappingname", mappingname);

                                myCmd2.Prepare();
                                myCmd2.ExecuteNonQuery();

                            }
                            else
                            {
                                myCmd2.Parameters["@id"].Value = this.Id;
                                myCmd2.Parameters["@mappingname"].Value = mappingname;

                                myCmd2.Prepare();
                                myCmd2.ExecuteNonQuery();
                            }
                            i++;
                        }
                    }

                    // Reached only when the main insert and all mapping inserts finished without
                    // throwing.
                    myTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception from hashing, preparing or executing lands here; the
                    // transaction is rolled back and the exception is rethrown to the caller. If
                    // the hash step had already succeeded, the id field keeps the new value even
                    // though the insert failed.
                    myTrans.Rollback();
                    throw ex;
                }

            }
        }




        // 변경
        public void UpdateDB(string connectionString, string query, string query2, string query3)
        {

            // Writes the whole record with query, keyed by the current id, then replaces its
            // mapping names. query2 deletes the existing mapping rows for @id, and query3 inserts
            // one row per name in SoftwaremappingList. The id is not recomputed here, so it must
            // already hold the stored record's id, typically from a loader or an earlier AddDB.
            using (var connection = new MySqlConnection(connectionString))
            {

                connection.Open();

                MySqlTransaction myTrans = connection.BeginTransaction();
                // The main update command belongs to the transaction that is committed only after
                // the delete and the reinserts have all run.
                MySqlCommand myCmd = new MySqlCommand(query, connection, myTrans);
                MySqlCommand myCmd2 = null;
                MySqlCommand myCmd3 = null;


                try
                {
                    // Binds the same 24 parameter names as AddDB, including create_date, so the
                    // caller's query decides which columns actually change; every value comes from
                    // the current fields.
                    myCmd.Parameters.AddWithValue("@id", id);
                    myCmd.Parameters.AddWithValue("@type", type);
                    myCmd.Parameters.AddWithValue("@manufacturer", manufacturer);
                    myCmd.Parameters.AddWithValue("@name", name);
                    myCmd.Parameters.AddWithValue("@version", version);
                    myCmd.Parameters.AddWithValue("@unit", unit);
                    myCmd.Parameters.AddWithValue("@unit2", unit2);
                    myCmd.Parameters.AddWithValue("@status", status);
                    myCmd.Parameters.AddWithValue("@purchase_num", purchaseNum);
                    myCmd.Parameters.AddWithValue("@period", period);
                    myCmd.Parameters.AddWithValue("@sn", sn);
                    myCmd.Parameters.AddWithValue("@purchase_date", purchaseDate);
                    myCmd.Parameters.AddWithValue("@price", price);
                    myCmd.Parameters.AddWithValue("@renew_date", renewDate);
                    myCmd.Parameters.AddWithValue("@install_num", installNum);
                    myCmd.Parameters.AddWithValue("@exceed_num", exceedNum);
                    myCmd.Parameters.AddWithValue("@lost_num", lostNum);
                    myCmd.Parameters.AddWithValue("@install_file", installFile);
                    myCmd.Parameters.AddWithValue("@note", note);
                    myCmd.Parameters.AddWithValue("@create_date", createDate);
                    myCmd.Parameters.AddWithValue("@modify_date", modifyDate);
                    myCmd.Parameters.AddWithValue("@url", url);
                    myCmd.Parameters.AddWithValue("@url_id", urlId);
                    myCmd.Parameters.AddWithValue("@url_pw", UrlPw);


                    // The record is updated before the mapping rows are touched, so a failure in
                    // the mapping steps reaches the rollback in the catch block with the update
                    // already executed.
                    myCmd.Prepare();
                    myCmd.ExecuteNonQuery();

                    //sw_mapping 삭제한 후 다시 추가

                    myCmd3 = new MySqlCommand(query2, connection);

                    // Deleting first and then reinserting means an empty list leaves the record
                    // with no mapping rows, and a name that appears twice in the list gets two
                    // rows.
                    myCmd3.Parameters.AddWithValue("@id", this.Id);
                    myCmd3.Prepare();
                    myCmd3.ExecuteNonQuery();

                    // Skips the insert command when the list is empty; the delete above has still
                    // run.
                    if (this.SoftwaremappingList.Count > 0)
                    {
                        myCmd2 = new MySqlCommand(query3, connection);
                        int i = 0;
                        foreach (string mappingname in this.SoftwaremappingList)
                        {
                            // As in AddDB, the first pass creates @id and @mappingname, and later
                            // passes only set their values before running query3 again.
                            if (i == 0)
                            {
                                myCmd2.Parameters.AddWithValue("@id", this.Id);
                                myCmd2.Parameters.AddWithValue("@mappingname", mappingname);

                                myCmd2.Prepare();
                                myCmd2.ExecuteNonQuery();

                            }
                            else
                            {
                                myCmd2.Parameters["@id"].Value = this.Id;
                                myCmd2.Parameters["@mappingname"].Value = mappingname;

                                myCmd2.Prepare();
                                myCmd2.ExecuteNonQuery();
                            }
                            i++;
                        }
                    }

                    // Commit happens after the main update, the mapping delete and every mapping
                    // insert.
                    myTrans.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back and rethrows, so the caller receives the original exception type.
                    myTrans.Rollback();
                    throw ex;
                }


            }


        }


        // 설치갯수,초과수량,분실수량 변경
        public int UpdateNum(string connectionString, string query)
        {
            // Writes only the three counters for the current id and returns the affected-row count
            // from ExecuteNonQuery, which is 0 when no row matches @id. The connection variable is
            // declared outside try so that finally can reach it.
            MySqlConnection connection = null;
            MySqlDataReader reader = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(query, connection);
                    myCmd.Parameters.AddWithValue("@id", id);
                    myCmd.Parameters.AddWithValue("@install_num", installNum);
                    myCmd.Parameters.AddWithValue("@exceed_num", exceedNum);
                    myCmd.Parameters.AddWithValue("@lost_num", lostNum);


                    // Returning from inside the using block disposes the connection before the
                    // finally block runs.
                    return myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {

                // Rethrows, so a failed open or execute reaches the caller and no count is
                // returned.
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }


        // 삭제
        public int DeleteDB(string connectionString, string query)
        {
            // Runs query with only @id bound to the current id and returns the affected-row count;
            // what gets removed is decided by the caller's query, and license rows have their own
            // DeleteLicenseDB.
            MySqlConnection connection = null;
            MySqlDataReader reader = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(query, connection);
                    myCmd.Parameters.AddWithValue("@id", id);

                    // The count is 0 when no row matches, for example when id is still null on a
                    // default-constructed object.
                    return myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }

        public int DeleteLicenseDB(string connectionString, string query)
        {
            MySqlConnection connection = null;
            MySqlDataReader reader = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(query, connection);
                    myCmd.Parameters.AddWithValue("@swid", id);

                    return myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }

        // 라이센스파일 리스트 가져오기
        public void GetLicenseListDB(MySqlConnection conn, string query)
        {

            // Loads license rows for this record over a connection the caller has already opened
            // and still owns; it neither opens nor closes conn. Results are appended to
            // licenseList without clearing it, so calling twice on one object lists each license
            // twice.
            MySqlDataReader reader = null;
            License license = null;

            try
            {

                MySqlCommand myCmd = new MySqlCommand(query, conn);
                // lQuery must use @swid; it is bound to this object's id, so id must be set before
                // the call.
                myCmd.Parameters.AddWithValue("@swid", id);

                reader = myCmd.ExecuteReader();


                while (reader.Read())
                {
                    // A new License per row; the loop adds each one after its four properties are
                    // set.
                    license = new License();

                    // id goes through Convert.ToInt64, so any integer column type works; swid and
                    // file are cast directly and throw InvalidCastException when null, while a
                    // null description becomes an empty string.
                    license.Id = Convert.ToInt64(reader["id"]);
                    license.SwId = (string)reader["swid"];
                    license.LicenseFile = (string)reader["file"];
                    license.Description = reader["description"] == DBNull.Value ? "" : (string)reader["description"];

                    licenseList.Add(license);
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                // The reader is closed in finally even on failure, because the shared connection
                // cannot run another command, such as the next object's license query, while a
                // reader is open on it.
                if (reader != null) reader.Close();
            }
        }

        // 전체 출력
        public static void GetSoftwareListDB(string connectionString, string sQuery, string lQuery, ref ArrayList softwares)
        {
            // Empties the caller's list first, so after an exception it may hold only the objects
            // read before the failure. sQuery takes no parameters, and lQuery must use @swid.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software s = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(sQuery, connection);
                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // Each row starts from a fresh object, so constructor defaults remain
                        // wherever a column is skipped, such as type 'U' and unit2 '\0'.
                        s = new Software();

                        s.Id = (string)reader["id"];
                        // Only the first character of the type text is kept; for example "M" gives
                        // 'M', and a null or empty column leaves the default.
                        if (reader["type"] != DBNull.Value && ((string)reader["type"]).Length > 0)
                            s.Type = ((string)reader["type"]).ToCharArray()[0];
                        // Nullable text columns become empty strings. purchase_num, price, the
                        // three counts and the four date columns are converted without a null
                        // check and throw InvalidCastException on a null value.
                        s.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        s.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        s.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        s.Unit = reader["unit"] == DBNull.Value ? "" : (string)reader["unit"];
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            s.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        // Status is set to a space for every row instead of being read from the
                        // result.
                        s.Status = ' ';

                        s.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        s.Period = reader["period"] == DBNull.Value ? "" : (string)reader["period"];
                        s.Sn = reader["sn"] == DBNull.Value ? "" : (string)reader["sn"];
                        s.PurchaseDate = (DateTime)reader["purchase_date"];
                        s.Price = Convert.ToInt64(reader["price"]);
                        s.RenewDate = (DateTime)reader["renew_date"];
                        s.InstallNum = Convert.ToInt32(reader["install_num"]);
                        s.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        s.LostNum = Convert.ToInt32(reader["lost_num"]);
                        s.InstallFile = reader["install_file"] == DBNull.Value ? "" : (string)reader["install_file"];
                        s.Note = reader["note"] == DBNull.Value ? "" : (string)reader["note"];
                        s.CreateDate = (DateTime)reader["create_date"];
                        s.ModifyDate = (DateTime)reader["modify_date"];
                        s.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        s.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        s.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        softwares.Add(s);
                    }

                    // The reader must be closed before the license queries below reuse this
                    // connection; setting it to null keeps the finally block from closing it
                    // again.
                    reader.Close();
                    reader = null;

                    // Each loaded object runs its own license query on the same open connection,
                    // so N software rows cost N+1 queries in total.
                    foreach (Software iter in softwares)
                    {
                        iter.GetLicenseListDB(connection, lQuery);
                    }

                }
            }
            catch (Exception ex)
            {
                // Rethrows; the list keeps whatever was added before the failure, including
                // objects whose license lists were not loaded yet.
                throw ex;

            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }





        }

        //소프트웨어 매핑명 받아오기
        public ArrayList GetSofewareMappingDB(string connectionString, string query, string id)

        {
            // Opens its own connection from connectionString and runs query with @id set to the id
            // argument rather than to this object's id field. Each mappingname is appended to this
            // object's list, and that same list reference, not a copy, is returned. Existing
            // entries are not cleared, so repeated calls duplicate names. Because it uses its own
            // connection, it can run while a reader is open on another one, as GetSoftwareListDB2
            // does.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {

                    conn.Open();


                    using (MySqlCommand command = new MySqlCommand(query, conn))
                    {

                        command.Parameters.AddWithValue("@id", id);

                        command.Prepare();

                        using (MySqlDataReader reader = command.ExecuteReader())
                        {

                            while (reader.Read())
                            {
                                // mappingname is cast directly, so a null value throws
                                // InvalidCastException and stops the read.
                                this.SoftwaremappingList.Add((string)reader["mappingname"]);
                            }
                            reader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }


            }
            // Returns the field itself, so the caller and this object share one list.
            return this.softwaremappingList;
        }

        // 전체 출력 (소프트웨어 매핑명을 가져오기)
        public static void GetSoftwareListDB2(string connectionString, string sQuery, string lQuery, string SwMappingQuery, ref ArrayList softwares)
        {
            // Same load as GetSoftwareListDB plus each row's mapping names, which are fetched
            // while the main reader is still open. That works only because GetSofewareMappingDB
            // opens a separate connection per row; running it on this connection would fail with
            // the reader open. Licenses are still loaded afterwards on this connection, so N rows
            // cost N mapping connections plus N+1 queries here.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software s = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(sQuery, connection);
                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        s = new Software();

                        s.Id = (string)reader["id"];
                        if (reader["type"] != DBNull.Value && ((string)reader["type"]).Length > 0)
                            s.Type = ((string)reader["type"]).ToCharArray()[0];
                        s.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        s.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        s.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        s.Unit = reader["unit"] == DBNull.Value ? "" : (string)reader["unit"];
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            s.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        s.Status = ' ';
                        s.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        s.Period = reader["period"] == DBNull.Value ? "" : (string)reader["period"];
                        s.Sn = reader["sn"] == DBNull.Value ? "" : (string)reader["sn"];
                        s.PurchaseDate = (DateTime)reader["purchase_date"];
                        s.Price = Convert.ToInt64(reader["price"]);
                        s.RenewDate = (DateTime)reader["renew_date"];
                        s.InstallNum = Convert.ToInt32(reader["install_num"]);
                        s.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        s.LostNum = Convert.ToInt32(reader["lost_num"]);
                        s.InstallFile = reader["install_file"] == DBNull.Value ? "" : (string)reader["install_file"];
                        s.Note = reader["note"] == DBNull.Value ? "" : (string)reader["note"];
                        s.CreateDate = (DateTime)reader["create_date"];
                        s.ModifyDate = (DateTime)reader["modify_date"];
                        s.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        s.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        s.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        // The call returns s's own softwaremappingList, so this assignment leaves
                        // the reference unchanged; the names are already in place through the
                        // append.
                        s.softwaremappingList = s.GetSofewareMappingDB(connectionString, SwMappingQuery, s.Id); //소프트웨어매핑명을 가져옴

                        softwares.Add(s);
                    }

                    // Closed before the license loop, which needs the connection free of an open
                    // reader.
                    reader.Close();
                    reader = null;

                    // License lists are filled only after every row has been read, using the same
                    // connection.
                    foreach (Software iter in softwares)
                    {
                        iter.GetLicenseListDB(connection, lQuery);
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }





        }


        // 검색 출력
        public static void GetSoftwareSearchListDB(string connectionString, string sQuery, string lQuery, string fromDate, string toDate, ref ArrayList softwares)
        {
            // Same row conversion and license loading as GetSoftwareListDB, with sQuery filtered
            // by @from_date and @to_date. Both are the caller's strings, passed without parsing,
            // so their format must be one that the query's comparison accepts.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software s = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(sQuery, connection);
                    myCmd.Parameters.AddWithValue("@from_date", fromDate);
                    myCmd.Parameters.AddWithValue("@to_date", toDate);

                    reader = myCmd.ExecuteReader();


                    while (reader.Read())
                    {
                        s = new Software();

                        // id is cast directly, so a null id column throws and ends the load with
                        // the list partly filled.
                        s.Id = (string)reader["id"];
                        if (reader["type"] != DBNull.Value && ((string)reader["type"]).Length > 0)
                            s.Type = ((string)reader["type"]).ToCharArray()[0];
                        s.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        s.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        s.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        s.Unit = reader["unit"] == DBNull.Value ? "" : (string)reader["unit"];
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            s.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        s.Status = ' ';
                        s.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        s.Period = reader["period"] == DBNull.Value ? "" : (string)reader["period"];
                        s.Sn = reader["sn"] == DBNull.Value ? "" : (string)reader["sn"];
                        s.PurchaseDate = (DateTime)reader["purchase_date"];
                        s.Price = Convert.ToInt64(reader["price"]);
                        s.RenewDate = (DateTime)reader["renew_date"];
                        s.InstallNum = Convert.ToInt32(reader["install_num"]);
                        s.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        s.LostNum = Convert.ToInt32(reader["lost_num"]);
                        s.InstallFile = reader["install_file"] == DBNull.Value ? "" : (string)reader["install_file"];
                        s.Note = reader["note"] == DBNull.Value ? "" : (string)reader["note"];
                        s.CreateDate = (DateTime)reader["create_date"];
                        s.ModifyDate = (DateTime)reader["modify_date"];
                        s.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        s.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        s.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        softwares.Add(s);
                    }

                    // Closing here, before the license loop, frees the connection for the
                    // per-object license queries.
                    reader.Close();
                    reader = null;

                    foreach (Software iter in softwares)
                    {
                        iter.GetLicenseListDB(connection, lQuery);
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }





        }




        // 한개출력
        public static Software GetSoftwareDB(string connectionString, string sQuery, string id)
        {
            // Returns one record by @id as a new object that is never null. When no row matches,
            // it is a default-constructed Software with a null id; when several rows match, each
            // overwrites the fields and the last one wins. No license or mapping lists are loaded,
            // so LicenseExist reports "없음" for the result.
            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software s = new Software();

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(sQuery, connection);
                    myCmd.Parameters.AddWithValue("@id", id);
                    reader = myCmd.ExecuteReader();

                    // The same object is reused for every row, so fields absent from a later row
                    // keep the earlier row's values only where a column was skipped, namely type
                    // and unit2.
                    while (reader.Read())
                    {
                        s.Id = (string)reader["id"];
                        if (reader["type"] != DBNull.Value && ((string)reader["type"]).Length > 0)
                            s.Type = ((string)reader["type"]).ToCharArray()[0];
                        s.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        s.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        s.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        s.Unit = reader["unit"] == DBNull.Value ? "" : (string)reader["unit"];
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            s.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        s.Status = ' ';
                        s.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        s.Period = reader["period"] == DBNull.Value ? "" : (string)reader["period"];
                        s.Sn = reader["sn"] == DBNull.Value ? "" : (string)reader["sn"];
                        s.PurchaseDate = (DateTime)reader["purchase_date"];
                        s.Price = Convert.ToInt64(reader["price"]);
                        s.RenewDate = (DateTime)reader["renew_date"];
                        s.InstallNum = Convert.ToInt32(reader["install_num"]);
                        s.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        s.LostNum = Convert.ToInt32(reader["lost_num"]);
                        s.InstallFile = reader["install_file"] == DBNull.Value ? "" : (string)reader["install_file"];
                        s.Note = reader["note"] == DBNull.Value ? "" : (string)reader["note"];
                        s.CreateDate = (DateTime)reader["create_date"];
                        s.ModifyDate = (DateTime)reader["modify_date"];
                        s.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        s.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        s.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];
                    }

                    reader.Close();
                    reader = null;

                    // Returning inside the using block disposes the connection; the reader was
                    // already closed and nulled, so finally skips it.
                    return s;
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }


        }









        // 제조업체 검색
        public static void GetSoftwareListByManufaturerDB(string connectionString, string sQuery, string lQuery,
            string manufacturer, ref ArrayList softwares)
        {
            // Same conversion and license loading as GetSoftwareListDB, but binds @manufacturer
            // for sQuery; the list is cleared first and filled row by row.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software s = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {

                    connection.Open();
                    MySqlCommand myCmd = new MySqlCommand(sQuery, connection);
                    myCmd.Parameters.AddWithValue("@manufacturer", manufacturer);
                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        s = new Software();
                        s.Id = (string)reader["id"];
                        if (reader["type"] != DBNull.Value && ((string)reader["type"]).Length > 0)
                            s.Type = ((string)reader["type"]).ToCharArray()[0];
                        s.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        s.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        s.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        s.Unit = reader["unit"] == DBNull.Value ? "" : (string)reader["unit"];
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            s.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        // As in the other full loaders, status is not read and becomes a space.
                        s.Status = ' ';

                        s.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        s.Period = reader["period"] == DBNull.Value ? "" : (string)reader["period"];
                        s.Sn = reader["sn"] == DBNull.Value ? "" : (string)reader["sn"];
                        s.PurchaseDate = (DateTime)reader["purchase_date"];
                        s.Price = Convert.ToInt64(reader["price"]);
                        s.RenewDate = (DateTime)reader["renew_date"];
                        s.InstallNum = Convert.ToInt32(reader["install_num"]);
                        s.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        s.LostNum = Convert.ToInt32(reader["lost_num"]);
                        s.InstallFile = reader["install_file"] == DBNull.Value ? "" : (string)reader["install_file"];
                        s.Note = reader["note"] == DBNull.Value ? "" : (string)reader["note"];
                        s.CreateDate = (DateTime)reader["create_date"];
                        s.ModifyDate = (DateTime)reader["modify_date"];
                        s.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        s.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        s.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        softwares.Add(s);
                    }
                    // Closed before the license queries run on the same connection; nulled so
                    // finally does not close it again.
                    reader.Close();
                    reader = null;

                    foreach (Software iter in softwares)
                    {
                        iter.GetLicenseListDB(connection, lQuery);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }
        }






        // PC별 검색
        public static void GetSoftwareListByPCIDDB(string connectionString, string sQuery, string lQuery, string pcid, ref ArrayList softwares)
        {
            // Loads the software rows for one computer through @pcid, then loads each object's
            // licenses on the same connection. Unlike the other full loaders, it reads the status
            // column.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software s = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(sQuery, connection);
                    myCmd.Parameters.AddWithValue("@pcid", pcid);
                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        s = new Software();
                        s.Id = (string)reader["id"];
                        if (reader["type"] != DBNull.Value && ((string)reader["type"]).Length > 0)
                            s.Type = ((string)reader["type"]).ToCharArray()[0];
                        s.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        s.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        s.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        s.Unit = reader["unit"] == DBNull.Value ? "" : (string)reader["unit"];
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            s.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        // Keeps the first character of status, so 'N', 'O' or 'L' can come
                        // through; a null or empty column keeps the constructor's 'N'.
                        if (reader["status"] != DBNull.Value && ((string)reader["status"]).Length > 0)
                            s.Status = ((string)reader["status"]).ToCharArray()[0];

                        s.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        s.Period = reader["period"] == DBNull.Value ? "" : (string)reader["period"];
                        s.Sn = reader["sn"] == DBNull.Value ? "" : (string)reader["sn"];
                        s.PurchaseDate = (DateTime)reader["purchase_date"];
                        s.Price = Convert.ToInt64(reader["price"]);
                        s.RenewDate = (DateTime)reader["renew_date"];
                        s.InstallNum = Convert.ToInt32(reader["install_num"]);
                        s.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        s.LostNum = Convert.ToInt32(reader["lost_num"]);
                        s.InstallFile = reader["install_file"] == DBNull.Value ? "" : (string)reader["install_file"];
                        s.Note = reader["note"] == DBNull.Value ? "" : (string)reader["note"];
                        s.CreateDate = (DateTime)reader["create_date"];
                        s.ModifyDate = (DateTime)reader["modify_date"];
                        s.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        s.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        s.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        softwares.Add(s);
                    }

                    // Must happen before the license loop below, which reuses this connection.
                    reader.Close();
                    reader = null;

                    foreach (Software iter in softwares)
                    {
                        iter.GetLicenseListDB(connection, lQuery);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }
        }






        // 설치이력검색
        public static void GetInstallListDB(string connectionString, string query,
            DateTime fromDate, DateTime toDate,
            string computerStr, string softwareStr,
            ref ArrayList installs)
        {
            // Builds install-history rows as SoftwareInstall objects. query is extended by string
            // concatenation, so it must end where " AND ..." is valid and must not carry its own
            // ORDER BY. For softwareStr "abc" and computerStr "All", the text gains " AND
            // s.name=@software_name ORDER BY id"; when both are empty or "All", only " ORDER BY
            // id" is appended.
            installs.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            SoftwareInstall si = null;

            // softwareStr and computerStr must not be null, since Length is read. An empty string
            // and "All" both mean no filter, and the appended text uses placeholders, never the
            // raw values.
            if (softwareStr.Length > 0 && softwareStr != "All")
                query = query + " AND s.name=@software_name";

            // The computer filter is appended after the software filter so that ORDER BY id always
            // ends the statement.
            if (computerStr.Length > 0 && computerStr != "All")
                query = query + " AND c.name=@computer_name ORDER BY id";
            else
                query = query + " ORDER BY id";

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand myCmd = new MySqlCommand(query, connection);
                    // @from_date drops the time part. @to_date is moved to midnight at the start
                    // of the day after toDate, so for toDate at 15:30 the bound is the next day's
                    // 00:00 and all of toDate's day lies before it.
                    myCmd.Parameters.AddWithValue("@from_date", fromDate.Date);
                    myCmd.Parameters.AddWithValue("@to_date", toDate.AddDays(1).Date);
                    // Both name parameters are bound even when the query text does not reference
                    // them, so the statement's placeholders are covered in every filter
                    // combination.
                    myCmd.Parameters.AddWithValue("@software_name", softwareStr);
                    myCmd.Parameters.AddWithValue("@computer_name", computerStr);


                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        si = new SoftwareInstall();

                        // The query must provide these aliased columns, c_name, c_ip,
                        // s_manufacture, s_name and s_version; each null becomes an empty string.
                        si.ComputerName = reader["c_name"] == DBNull.Value ? "" : (string)reader["c_name"];
                        si.ComputerIp = reader["c_ip"] == DBNull.Value ? "" : (string)reader["c_ip"];
                        si.SoftwareManufacturer = reader["s_manufacture"] == DBNull.Value ? "" : (string)reader["s_manufacture"];
                        si.SoftwareName = reader["s_name"] == DBNull.Value ? "" : (string)reader["s_name"];
                        si.Version = reader["s_version"] == DBNull.Value ? "" : (string)reader["s_version"];
                        // s_purchase_date, id, pcid and swid are converted or cast without a null
                        // check and throw on a null value.
                        si.PurchaseDate = (DateTime)reader["s_purchase_date"];
                        si.Id = Convert.ToInt64(reader["id"]);
                        si.PcId = (string)reader["pcid"];
                        si.SwId = (string)reader["swid"];
                        si.Request = reader["request"] == DBNull.Value ? "" : (string)reader["request"];
                        si.Response = reader["response"] == DBNull.Value ? "" : (string)reader["response"];
                        // Takes the first character of status; a null or empty column leaves
                        // whatever initial value SoftwareInstall gives Status.
                        if (reader["status"] != DBNull.Value && ((string)reader["status"]).Length > 0)
                            si.Status = ((string)reader["status"]).ToCharArray()[0];
                        // A missing request or response date is filled with the current time at
                        // read, not left empty.
                        si.RequestDate = reader["request_date"] == DBNull.Value ? DateTime.Now : (DateTime)reader["request_date"];
                        si.ResponseDate = reader["response_date"] == DBNull.Value ? DateTime.Now : (DateTime)reader["response_date"];

                        // Status 'A' moves the response text and date into the approve fields, and
                        // 'J' moves them into the reject fields. Any other status leaves both
                        // sides blank. The blank dates are the year-1 value DateTime(1,1,1,1,1,1),
                        // which is not DateTime.MinValue because its time is 01:01:01.
                        if (si.Status == 'A')
                        {
                            si.ApproveDate = si.ResponseDate;
                            si.Approve = si.Response;
                            si.RejectDate = new DateTime(1, 1, 1, 1, 1, 1);
                            si.Reject = String.Empty;

                        }
                        else if (si.Status == 'J')
                        {
                            si.ApproveDate = new DateTime(1, 1, 1, 1, 1, 1);
                            si.Approve = String.Empty;
                            si.RejectDate = si.ResponseDate;
                            si.Reject = si.Response;
                        }
                        else
                        {
                            si.ApproveDate = new DateTime(1, 1, 1, 1, 1, 1);
                            si.Approve = String.Empty;
                            si.RejectDate = new DateTime(1, 1, 1, 1, 1, 1);
                            si.Reject = String.Empty;
                        }


                        // The list is cleared at the start, so on an exception it holds only the
                        // rows converted before the failure.
                        installs.Add(si);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }
        }









        // 라이센스 매핑 및 라이센스 파일 연결에서 사용
        public static void FindSoftwareListForSoftwareLicense(string connectionString, string query, string pcid, ref ArrayList softwares)
        {
            // Returns partly filled Software objects for @pcid: id, names, version, the four
            // counts, unit2, the purchase-site fields, and Data from the i_id column. Everything
            // else keeps constructor defaults, such as type 'U', status 'N' and dates from
            // construction time, and no license lists are loaded. UpdateDB on such an object would
            // write those defaults back.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software software = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {

                    connection.Open();
                    MySqlCommand myCmd = new MySqlCommand(query, connection);
                    myCmd.Parameters.AddWithValue("@pcid", pcid);
                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        software = new Software();
                        software.Id = (string)reader["id"];
                        software.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        software.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        software.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        // i_id goes through Convert.ToInt64 and must not be null; these two Find
                        // methods are the only places that fill Data.
                        software.Data = Convert.ToInt64(reader["i_id"]);
                        software.PurchaseNum = Convert.ToInt32(reader["purchase_num"]);
                        software.InstallNum = Convert.ToInt32(reader["install_num"]);
                        software.ExceedNum = Convert.ToInt32(reader["exceed_num"]);
                        software.LostNum = Convert.ToInt32(reader["lost_num"]);
                        // unit2 stays '\0' when the column is null or empty, as in the full
                        // loaders.
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            software.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        software.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        software.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        software.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        softwares.Add(software);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }

        // 라이센스 매핑 및 라이센스 파일 연결에서 사용        ==> 사용자가 제조사를 변경시 리스트에 제조사에 해당되는 소프트웨어가 보여지는 리스트를 구현시 사용중
        public static void FindSoftwareListForSoftwareLicenseBYManufacturer(string connectionString, string query, string pcid, string manufacturer, ref ArrayList softwares)
        {
            // Like FindSoftwareListForSoftwareLicense with an extra @manufacturer filter. It does
            // not read purchase_num or the three counters, so those stay 0 in the results.
            softwares.Clear();

            MySqlConnection connection = null;
            MySqlDataReader reader = null;
            Software software = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {

                    connection.Open();
                    MySqlCommand myCmd = new MySqlCommand(query, connection);
                    myCmd.Parameters.AddWithValue("@pcid", pcid);
                    myCmd.Parameters.AddWithValue("@manufacturer", manufacturer);


                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        software = new Software();
                        software.Id = (string)reader["id"];
                        software.Manufacturer = reader["manufacturer"] == DBNull.Value ? "" : (string)reader["manufacturer"];
                        software.Name = reader["name"] == DBNull.Value ? "" : (string)reader["name"];
                        software.Version = reader["version"] == DBNull.Value ? "" : (string)reader["version"];
                        // Data again carries the i_id column, so callers of both Find methods can
                        // tell rows apart by it even when the same software appears more than
                        // once.
                        software.Data = Convert.ToInt64(reader["i_id"]);
                        if (reader["unit2"] != DBNull.Value && ((string)reader["unit2"]).Length > 0)
                            software.Unit2 = ((string)reader["unit2"]).ToCharArray()[0];
                        software.Url = reader["url"] == DBNull.Value ? "" : (string)reader["url"];
                        software.UrlId = reader["url_id"] == DBNull.Value ? "" : (string)reader["url_id"];
                        software.UrlPw = reader["url_pw"] == DBNull.Value ? "" : (string)reader["url_pw"];

                        softwares.Add(software);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }



        // 소프트웨어 추가,변경에서 사용
        public static void FindSoftwareList(string connectionString, string query, ref ArrayList softwares)
        {
            // Appends the name column of every row as a string. Unlike the loaders, it does not
            // clear the list first, so a list reused across calls collects duplicates unless the
            // caller clears it. A null name throws InvalidCastException.
            MySqlConnection connection = null;
            MySqlDataReader reader = null;

            String software = null;


            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCmd = new MySqlCommand(query, connection);

                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {

                        // The cast is direct, so the query must return a non-null column named
                        // name.
                        software = (string)reader["name"];
                        softwares.Add(software);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }


        //소프트웨어 추가,변경,검색에서 사용
        public static void FindManufacturerList(string connectionString, string query, ref ArrayList manufacturers)
        {
            // Same pattern as FindSoftwareList for the manufacturer column: results are appended
            // without clearing, and a null value throws InvalidCastException partway through,
            // leaving the earlier names in the list.
            MySqlConnection connection = null;
            MySqlDataReader reader = null;

            String manufacturer = null;


            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCmd = new MySqlCommand(query, connection);

                    reader = myCmd.ExecuteReader();

                    while (reader.Read())
                    {

                        manufacturer = (string)reader["manufacturer"];
                        manufacturers.Add(manufacturer);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (connection != null)
                    connection.Close();
            }

        }

        #endregion

    }
}
