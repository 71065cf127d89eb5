/*
 * Holds one software-installation record for a PC and moves it between memory and MySQL. Each
 * database method takes caller-supplied SQL text and binds named parameters such as @id, @pcid or
 * @manufacturer, so every query must use those exact names. The static readers map each result row
 * onto a new instance the same way: NULL text columns become empty strings, and the type and
 * commercial codes keep their constructor defaults unless the column holds text. The id is
 * computed from field values, either by setHashedId or inside AddDB, and UpdateDB and DeleteDB
 * rely on it already being set.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    public class PCSoftware
    {
        private string id;
        /// <summary>
        /// Held as a long, but every reader here fills it through Convert.ToInt32, so stored values
        /// must fit in an int.
        /// </summary>
        private long examRequestId;
        private string pcid;
        private string pcName;
        /// <summary>
        /// One-letter source code. GetPCSoftwareListByPCID filters on 'R', 'E' and 'M', and the
        /// constructor starts at 'R'.
        /// </summary>
        private char type;
        /// <summary>
        /// One-letter code that starts at 'X'. The readers overwrite it only when the column holds
        /// at least one character.
        /// </summary>
        private char commercial;
        private string manufacturer;
        private string name;
        private string exeName;
        private string version;
        /// <summary>
        /// Nullable so an unknown install date can be stored and read back as SQL NULL instead of a
        /// placeholder date.
        /// </summary>
        private DateTime? installDate;
        private string installPath;
        private string uninstallString;
        /// <summary>
        /// Set to the construction time and included, as text, in the hash AddDB computes. Two
        /// otherwise equal records built at different moments therefore get different ids.
        /// </summary>
        private DateTime createDate;
        private DateTime modifyDate;
        /// <summary>
        /// Stored in the database as 'Y' or 'N'. IsProgramVisible may force it to true as a side
        /// effect.
        /// </summary>
        private bool systemComponent;
        private string releaseType;
        private string parentDisplayName;
        private string samExplain;
        private string serialNumber;
        /// <summary>
        /// Text and char forms exposed through their own properties. No other member of this class
        /// reads or writes them.
        /// </summary>
        private string sinstalldate = string.Empty;
        private char csystemComponent = 'N';

        /// <summary>
        /// Sets defaults: no exam request (0), type 'R', commercial 'X', no install date, and both
        /// timestamps set to now. The string fields stay null until assigned.
        /// </summary>
        public PCSoftware()
        {
            examRequestId = 0;
            type = 'R';
            commercial = 'X';
            installDate = null;
            createDate = DateTime.Now;
            modifyDate = DateTime.Now;
            systemComponent = false;
        }

        /// <summary>
        /// Copies field by field. sinstalldate and csystemComponent are not copied, so the copy
        /// keeps the empty string and 'N' from their initializers.
        /// </summary>
        public PCSoftware(PCSoftware p)
        {
            id = p.id;
            examRequestId = p.examRequestId;
            pcid = p.pcid;
            pcName = p.pcName;
            type = p.type;
            commercial = p.commercial;
            manufacturer = p.manufacturer;
            name = p.name;
            exeName = p.exeName;
            version = p.version;
            installDate = p.installDate;
            installPath = p.installPath;
            uninstallString = p.uninstallString;
            createDate = p.createDate;
            modifyDate = p.modifyDate;
            systemComponent = p.systemComponent;
            releaseType = p.releaseType;
            parentDisplayName = p.parentDisplayName;
            samExplain = p.samExplain;
            serialNumber = p.serialNumber;
        }
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public long ExamRequestId
        {
            get { return examRequestId; }
            set { examRequestId = value; }
        }

        public string Pcid
        {
            get { return pcid; }
            set { pcid = value; }
        }

        public string PcName
        {
            get { return pcName; }
            set { pcName = value; }
        }

        public char Type
        {
            get { return type; }
            set { type = value; }
        }

        public char Commercial
        {
            get { return commercial; }
            set { commercial = value; }
        }

        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ExeName
        {
            get { return exeName; }
            set { exeName = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public DateTime? InstallDate
        {
            get { return installDate; }
            set { installDate = value; }
        }

        public string InstallPath
        {
            get { return installPath; }
            set { installPath = value; }
        }

        public string UninstallString
        {
            get { return uninstallString; }
            set { uninstallString = value; }
        }

        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        public DateTime ModifyDate
        {
            get { return modifyDate; }
            set { modifyDate = value; }
        }

        public bool SystemComponent
        {
            get { return systemComponent; }
            set { systemComponent = value; }
        }

        public string ReleaseType
        {
            get { return releaseType; }
            set { releaseType = value; }
        }

        public string ParentDisplayName
        {
            get { return parentDisplayName; }
            set { parentDisplayName = value; }
        }

        public string SamExplain
        {
            get { return samExplain; }
            set { samExplain = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public string Sinstalldate
        {
            get { return sinstalldate; }
            set { sinstalldate = value; }
        }

        public char CsystemComponent
        {
            get { return csystemComponent; }
            set { csystemComponent = value; }
        }

        /// <summary>
        /// Returns the id as text. It throws NullReferenceException while id is still null, for
        /// example on a new instance before hashing.
        /// </summary>
        public override string ToString()
        {
            return id.ToString();
        }

        /// <summary>
        /// Reports whether the record counts as a user-visible program and stores that decision
        /// back into systemComponent. name, releaseType and parentDisplayName must all be non-null
        /// or Length throws. None of the readers here set releaseType or parentDisplayName, so
        /// callers set them first.
        /// </summary>
        public bool IsProgramVisible()
        {
            // Keeps the current flag only when the name is non-empty and the release type and
            // parent name are both empty. Otherwise the record becomes a system component.
            // Example: name "Editor" with releaseType "Update" sets the flag true, and the method
            // returns false.
            systemComponent = (name.Length > 0 && releaseType.Length <= 0 && parentDisplayName.Length <= 0) ? systemComponent : true;
            return (!systemComponent);
        }

        /// <summary>
        /// Recomputes id from the record's identifying fields. Any change to one of them, or to the
        /// concatenation order, produces a different id for the same software.
        /// </summary>
        public void setHashedId()
        {
            // Fields are joined with no separator, so different field splits can give the same
            // input text. For example, name "AB" with manufacturer "C" hashes the same text as
            // name "A" with manufacturer "BC". The field set differs from the one AddDB hashes:
            // this one includes type, commercial and uninstallString, and leaves out exeName and
            // createDate.
            this.id = HashUtility.SHA256(pcid + type.ToString() + commercial.ToString() + name + manufacturer + version + installPath + uninstallString + examRequestId.ToString() + systemComponent.ToString());
        }

        public static void GetMyPCSoftwareIdList(string connectionString, string query, string computerId, long examrequestId, ref ArrayList list)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                MySqlCommand cmd = new MySqlCommand(query, conn);
                try
                {
                    conn.Open();
                    cmd.Parameters.AddWithValue("@pcid", computerId);
                    cmd.Parameters.AddWithValue("@exam_request_id", examrequestId);
                    // The command is prepared after the parameters are added, so the statement is
                    // compiled with both bound before it runs.
                    cmd.Prepare();
                    MySqlDataReader rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        list.Add((string)rdr["id"]);
                    }
                    rdr.Close();
                }
                catch (Exception ex)
                {
                    // Writes the message to the debug output before rethrowing, so the caller
                    // still receives the failure.
                    Debug.WriteLine("에러 : " + ex.Message);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Normalizes the manufacturer, derives the id and inserts the row. It returns true both
        /// for a new insert and when the key already exists, and throws on any other database
        /// error. The query must use every parameter name bound below.
        /// </summary>
        public bool AddDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;

            // Normalization runs before hashing, so the id reflects the cleaned name and so does
            // the field left on this object. A null manufacturer skips it and is inserted as is.
            if (manufacturer != null)
            {
                RegexOptions regoptions = RegexOptions.None;
                // Collapses each run of two or more spaces into one. The later Trim removes any
                // single space left at either end.
                Regex regex = new Regex("[ ]{2,}", regoptions);
                manufacturer = regex.Replace(manufacturer, " ");
                manufacturer = manufacturer.Replace(".", "");
                manufacturer = manufacturer.Replace(",", "");
                manufacturer = manufacturer.Trim();
                CultureInfo culture = new CultureInfo("en-US", false);
                TextInfo textInfo = culture.TextInfo;
                // en-US title casing capitalizes the first letter of each word and leaves words
                // that are already all uppercase alone. Example: "  microsoft  corp.,  " collapses
                // to " microsoft corp., ", loses the period and comma, trims to "microsoft corp"
                // and becomes "Microsoft Corp". "IBM" stays "IBM".
                manufacturer = textInfo.ToTitleCase(manufacturer);
            }

            // Hashes a different field set from setHashedId. exeName and createDate are included,
            // and type, commercial and uninstallString are not. createDate.ToString() follows the
            // current culture, so the same timestamp can hash differently on machines with
            // different settings.
            id = HashUtility.SHA256(pcid + name + manufacturer + version + installPath + exeName + createDate.ToString() + examRequestId.ToString() + systemComponent.ToString());

            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@exam_request_id", examRequestId);
                    cmd.Parameters.AddWithValue("@pcid", pcid);
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@commercial", commercial);
                    cmd.Parameters.AddWithValue("@manufacturer", manufacturer);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@exe", exeName);
                    cmd.Parameters.AddWithValue("@version", version);
                    // A null installDate is bound as a null parameter value, so the stored date is
                    // empty rather than a default date.
                    cmd.Parameters.AddWithValue("@install_date", installDate);
                    cmd.Parameters.AddWithValue("@install_path", installPath);
                    cmd.Parameters.AddWithValue("@uninstall_string", uninstallString);
                    cmd.Parameters.AddWithValue("@create_date", createDate);
                    cmd.Parameters.AddWithValue("@modify_date", modifyDate);
                    // The flag is sent as 'Y' or 'N', the same letters the readers compare against
                    // when loading.
                    cmd.Parameters.AddWithValue("@system_component", systemComponent ? 'Y' : 'N');
                    cmd.Parameters.AddWithValue("@sam_explain", samExplain);
                    cmd.Parameters.AddWithValue("@serialnumber", serialNumber);
                    cmd.ExecuteNonQuery();

                    return true;
                }
            }
            catch (MySqlException mex)
            {
                // MySQL error 1062 is a duplicate-key violation. Treating it as success makes
                // repeated inserts of the same record idempotent when the id is the unique key.
                if (mex.Number == 1062) return true;
                else throw mex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // rdr is never assigned in this method, so only the connection is closed here.
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public int UpdateDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    // If fields that feed the hash changed after the id was computed, the row is
                    // still found by the old id, so it keeps its key.
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@exam_request_id", examRequestId);
                    cmd.Parameters.AddWithValue("@pcid", pcid);
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@commercial", commercial);
                    cmd.Parameters.AddWithValue("@manufacturer", manufacturer);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@version", version);
                    cmd.Parameters.AddWithValue("@install_date", installDate);
                    cmd.Parameters.AddWithValue("@install_path", installPath);
                    cmd.Parameters.AddWithValue("@uninstall_string", uninstallString);
                    cmd.Parameters.AddWithValue("@modify_date", modifyDate);
                    cmd.Parameters.AddWithValue("@system_component", systemComponent ? 'Y' : 'N');
                    cmd.Parameters.AddWithValue("@sam_explain", samExplain);
                    cmd.Parameters.AddWithValue("@serialnumber", serialNumber);
                    // The count depends on the SQL supplied. An id that matches no row yields 0
                    // rather than an exception.
                    return (cmd.ExecuteNonQuery());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public int DeleteDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", id);
                    return (cmd.ExecuteNonQuery());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// Runs the query with no parameters and appends one instance per row to pcSoftwares
        /// without clearing it. The query must return every column read below, or the indexer
        /// throws.
        /// </summary>
        public static void GetDistinctPCSoftwareList(string connectionString, string query, ref ArrayList pcSoftwares)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);

                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        // The private field is set directly. A NULL request maps to 0, and a value
                        // beyond int range makes Convert.ToInt32 throw OverflowException.
                        s.examRequestId = (rdr["exam_request_id"] == DBNull.Value) ? 0 : Convert.ToInt32(rdr["exam_request_id"]);
                        s.Pcid = (string)rdr["pcid"];
                        // Only the first character of the column is kept. An empty or NULL column
                        // leaves the default 'R'.
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        // NULL text columns become empty strings, so later string operations on
                        // these fields do not meet null from this path.
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        // The explicit nullable cast lets both branches of the conditional share
                        // the type DateTime?, and a NULL column maps to null.
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        // Both timestamps are cast without a NULL check, so a NULL create_date or
                        // modify_date throws InvalidCastException.
                        s.CreateDate = (DateTime)rdr["create_date"];
                        s.ModifyDate = (DateTime)rdr["modify_date"];
                        // Only the exact string "Y" means true. "N", "y" or any other text gives
                        // false, and a NULL column throws on the cast.
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        pcSoftwares.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public static void GetDistinctPCSoftwareListByManufacturer(string connectionString, string query, string manufacturer, ref ArrayList pcSoftwares)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    // The value is bound as given, without the cleanup AddDB applies. A raw name
                    // such as "microsoft corp." may therefore not equal a stored "Microsoft Corp".
                    cmd.Parameters.AddWithValue("@manufacturer", manufacturer);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        s.examRequestId = (rdr["exam_request_id"] == DBNull.Value) ? 0 : Convert.ToInt32(rdr["exam_request_id"]);
                        s.Pcid = (string)rdr["pcid"];
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        s.CreateDate = (DateTime)rdr["create_date"];
                        s.ModifyDate = (DateTime)rdr["modify_date"];
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        pcSoftwares.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public static void GetPCSoftwareListByPcSwId(string connectionString, string query, string pcId, ref ArrayList pcSoftwares)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        s.examRequestId = (rdr["exam_request_id"] == DBNull.Value) ? 0 : Convert.ToInt32(rdr["exam_request_id"]);
                        s.Pcid = (string)rdr["pcid"];
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        s.CreateDate = (DateTime)rdr["create_date"];
                        s.ModifyDate = (DateTime)rdr["modify_date"];
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        pcSoftwares.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public static void GetSoftwareListForExamRequest(string connectionString, string query, string requestId, ref ArrayList pcSoftwares)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@request_id", requestId);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        s.examRequestId = (rdr["exam_request_id"] == DBNull.Value) ? 0 : Convert.ToInt32(rdr["exam_request_id"]);
                        s.Pcid = (string)rdr["pcid"];
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        s.CreateDate = (DateTime)rdr["create_date"];
                        s.ModifyDate = (DateTime)rdr["modify_date"];
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        pcSoftwares.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public static void FindPCSoftwareListForMySoftware(string connectionString, string query, string mySwId, ref ArrayList pcsoftwares)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@myswid", mySwId);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        s.examRequestId = (rdr["exam_request_id"] == DBNull.Value) ? 0 : Convert.ToInt32(rdr["exam_request_id"]);
                        s.Pcid = (string)rdr["pcid"];
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        s.CreateDate = (DateTime)rdr["create_date"];
                        s.ModifyDate = (DateTime)rdr["modify_date"];
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        pcsoftwares.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// Loads the software of one PC, restricted to the types whose flags are set. Results are
        /// ordered by id, and the list is always cleared first.
        /// </summary>
        public static void GetPCSoftwareListByPCID(string connectionString, string query, string pcid, bool reg, bool exe, bool msi, ref ArrayList softwares)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;

            // Each set flag adds a comparison: reg matches 'R', exe matches 'E' and msi matches
            // 'M'. Later ones are joined to the earlier ones with OR.
            String typeQuery = "";
            if (reg) typeQuery = "type = 'R'";
            if (exe) { if (typeQuery.Length > 0) typeQuery += "OR type = 'E'"; else typeQuery = "type = 'E'"; }
            if (msi) { if (typeQuery.Length > 0) typeQuery += "OR type = 'M'"; else typeQuery = "type = 'M'"; }

            // Clearing happens before the empty-filter check, so with every flag false the caller
            // gets an empty list and no query runs.
            softwares.Clear();

            if (typeQuery.Length <= 0) return;

            // The text is appended to the caller's SQL, which therefore has to end inside a WHERE
            // clause. The parentheses keep the OR terms grouped under the preceding AND.
            query += " AND (" + typeQuery + ") order by id";
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcid);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        // Uses the public setter where the other readers set the field directly,
                        // and gives the same result.
                        s.ExamRequestId = (rdr["exam_request_id"] == DBNull.Value) ? 0 : Convert.ToInt32(rdr["exam_request_id"]);
                        s.Pcid = (string)rdr["pcid"];
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        s.CreateDate = (DateTime)rdr["create_date"];
                        s.ModifyDate = (DateTime)rdr["modify_date"];
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        softwares.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public static void GetPCSoftwareList(string connectionString, string query, ArrayList computers, ArrayList softwares)
        {

            // Results always replace the list contents. An empty computer list returns here,
            // before any connection opens, with the result list empty.
            softwares.Clear();
            if (computers.Count == 0) return;
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    string pcidquery = string.Empty;

                    // Builds one placeholder per computer. For three computers the text is
                    // "@pcid0, @pcid1, @pcid2, ", and the following Remove drops the trailing ",
                    // ".
                    int index = 0;
                    foreach (Computer computer in computers)
                    {
                        pcidquery += "@pcid" + index + ", ";
                        index++;
                    }
                    // Safe only because the empty case returned earlier. With no computers the
                    // string would be empty and Remove(-2) would throw.
                    pcidquery = pcidquery.Remove(pcidquery.Length - 2);

                    // String.Replace substitutes every occurrence, including any longer name that
                    // starts with "@pcid". The expansion therefore applies wherever that text
                    // appears in the query.
                    query = query.Replace("@pcid", pcidquery);

                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    index = 0;
                    foreach (Computer computer in computers)
                    {
                        // Uses the same index sequence as the placeholder loop, so @pcidN is bound
                        // to the Nth computer. Every element must be a Computer, or the foreach
                        // cast throws.
                        cmd.Parameters.AddWithValue("@pcid" + index, computer.Id);
                        index++;
                    }
                    // Raises the command timeout to 120 seconds for queries that cover many
                    // computers.
                    cmd.CommandTimeout = 120;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        PCSoftware s = new PCSoftware();
                        s.Id = (string)rdr["id"];
                        s.Pcid = (string)rdr["pcid"];
                        s.PcName = (string)rdr["pc_name"];
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0) s.Type = ((string)rdr["type"]).ToCharArray()[0];
                        if (rdr["commercial"] != DBNull.Value && ((string)rdr["commercial"]).Length > 0) s.Commercial = ((string)rdr["commercial"]).ToCharArray()[0];
                        s.Manufacturer = (rdr["manufacturer"] == DBNull.Value) ? "" : (string)rdr["manufacturer"];
                        s.Name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        s.ExeName = (rdr["exe"] == DBNull.Value) ? "" : (string)rdr["exe"];
                        s.Version = (rdr["version"] == DBNull.Value) ? "" : (string)rdr["version"];
                        s.InstallDate = (rdr["install_date"] == DBNull.Value) ? null : (DateTime?)rdr["install_date"];
                        s.InstallPath = (rdr["install_path"] == DBNull.Value) ? "" : (string)rdr["install_path"];
                        s.UninstallString = (rdr["uninstall_string"] == DBNull.Value) ? "" : (string)rdr["uninstall_string"];
                        // Unlike the other readers, a NULL create_date becomes 1 January 1900
                        // instead of throwing. modify_date is not read, so it keeps the
                        // construction time.
                        s.CreateDate = (rdr["create_date"] == DBNull.Value) ? new DateTime(1900, 1, 1) : (DateTime)rdr["create_date"];
                        // No NULL check here: a NULL exam_request_id makes Convert.ToInt32 throw.
                        // pc_name is read only by this method.
                        s.ExamRequestId = Convert.ToInt32(rdr["exam_request_id"]);
                        s.SystemComponent = ((string)rdr["system_component"] == "Y") ? true : false;
                        s.SamExplain = (rdr["sam_explain"] == DBNull.Value) ? "" : (string)rdr["sam_explain"];
                        s.SerialNumber = (rdr["serialnumber"] == DBNull.Value) ? "" : (string)rdr["serialnumber"];
                        softwares.Add(s);
                        // Processes pending window messages after each row so the UI stays
                        // responsive during large loads. Event handlers can therefore run while
                        // the reader and connection are still open.
                        Application.DoEvents();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// Clears the list, then adds each row's manufacturer column as a string in the order the
        /// query returns. A NULL value throws InvalidCastException on the cast.
        /// </summary>
        public static void FindManufacturerList(string connectionString, string query, ref ArrayList manufacturers)
        {
            manufacturers.Clear();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        String s = (string)rdr["manufacturer"];
                        manufacturers.Add(s);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public void GetSoftwareMapping(String connectionString, string query)
        {

        }

        /// <summary>
        /// Fills name, manufacturer and installPath from the version resource of the file at path.
        /// The file must exist, or GetVersionInfo throws FileNotFoundException.
        /// </summary>
        public void FindFileInfo(string path)
        {
            FileVersionInfo fi = FileVersionInfo.GetVersionInfo(path);
            // Without a product name in the file's version data, exeName is used instead. That
            // field must be set before the call for the fallback to give a name.
            name = (fi != null && fi.ProductName != null) ? fi.ProductName : exeName;
            manufacturer = (fi != null && fi.CompanyName != null) ? fi.CompanyName : string.Empty;
            // Keeps only the containing directory. For example, a path such as C:\Tools\app.exe
            // gives C:\Tools.
            installPath = Path.GetDirectoryName(path);
        }
    }

}
