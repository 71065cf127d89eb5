/*
 * Models a PC's request to install a software and moves it to and from MySQL. AddDB inserts the
 * request and keeps its new id. DeleteDBByPCIDSWID removes rows by PC id, software id and type
 * rather than by id. GetSoftwareInstallListByPCID fills the caller's list with this PC's requests
 * along with the software's maker, name and version. The computer, purchase and approve or reject
 * fields are not written by AddDB, and the list read leaves all of them at their defaults.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One install request of a PC for a software (software_install table), with the computer and
    /// software columns the request lists show.
    /// </summary>
    public class SoftwareInstall
    {
        private long id;
        private string pcId;
        private string swId;
        private char type;
        private string request;
        private string response;
        private char status;
        private DateTime requestDate;
        private DateTime responseDate;

        // 조회용
        private string computerName;
        /// <summary>
        /// None of the methods here set computerName through reject; only the property setters do.
        /// </summary>
        private string computerIp;
        private string softwareManufacturer;
        private string softwareName;
        private string version;
        /// <summary>
        /// Unlike in ComputerPolicy, the constructor gives these dates no placeholder, so they
        /// start as DateTime.MinValue.
        /// </summary>
        private DateTime purchaseDate;
        private DateTime approveDate;
        private string approve;
        private DateTime rejectDate;
        private string reject;

        /// <summary>
        /// A new request has type 'R' (a request from the PC) and status 'R'.
        /// </summary>
        public SoftwareInstall()
        {
            id = 0;
            type = 'R';
            status = 'R';
            // Both dates start at the moment of creation. AddDB stores them as given, so
            // responseDate equals the request time unless it is set first.
            requestDate = DateTime.Now;
            responseDate = DateTime.Now;
        }

        public long Id { get => id; set => id = value; }
        public string PcId { get => pcId; set => pcId = value; }
        public string SwId { get => swId; set => swId = value; }
        public char Type { get => type; set => type = value; }
        public string Request { get => request; set => request = value; }
        public string Response { get => response; set => response = value; }
        public char Status { get => status; set => status = value; }
        public DateTime RequestDate { get => requestDate; set => requestDate = value; }
        public DateTime ResponseDate { get => responseDate; set => responseDate = value; }
        public string ComputerName { get => computerName; set => computerName = value; }
        public string ComputerIp { get => computerIp; set => computerIp = value; }
        public string SoftwareManufacturer { get => softwareManufacturer; set => softwareManufacturer = value; }
        public string SoftwareName { get => softwareName; set => softwareName = value; }
        public string Version { get => version; set => version = value; }
        public DateTime PurchaseDate { get => purchaseDate; set => purchaseDate = value; }
        public DateTime ApproveDate { get => approveDate; set => approveDate = value; }
        public string Approve { get => approve; set => approve = value; }
        public DateTime RejectDate { get => rejectDate; set => rejectDate = value; }
        public string Reject { get => reject; set => reject = value; }

        /// <summary>
        /// Inserts the request and writes its auto-increment id back into Id. It returns true, or
        /// throws on failure.
        /// </summary>
        public bool AddDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    cmd.Parameters.AddWithValue("@swid", swId);
                    // type is bound as a single char; the list read takes it back as the first
                    // character of a string column.
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@request", request);
                    cmd.Parameters.AddWithValue("@response", response);
                    cmd.Parameters.AddWithValue("@status", status);
                    cmd.Parameters.AddWithValue("@request_date", requestDate);
                    cmd.Parameters.AddWithValue("@response_date", responseDate);
                    cmd.ExecuteNonQuery();
                    // This must be read before the using block disposes the connection, because
                    // the value belongs to this connection's last INSERT.
                    id = cmd.LastInsertedId;
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        public int DeleteDBByPCIDSWID(string connectionString, string query)
        {
            MySqlConnection conn = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    cmd.Parameters.AddWithValue("@swid", swId);
                    cmd.Parameters.AddWithValue("@type", type);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// This PC's requests with the software's maker, name and version. The list is cleared
        /// first.
        /// </summary>
        public static void GetSoftwareInstallListByPCID(string connectionString, string query, string pcid, ref ArrayList installs)
        {
            // Clearing first means a PC with no requests leaves the list empty. If a failure
            // happens partway, the list holds the rows read so far.
            installs.Clear();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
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
                        SoftwareInstall si = new SoftwareInstall();
                        // A NULL in any of the three software columns becomes an empty string.
                        si.SoftwareManufacturer = rdr["manufacturer"] == DBNull.Value ? "" : (string)rdr["manufacturer"];
                        si.SoftwareName = rdr["name"] == DBNull.Value ? "" : (string)rdr["name"];
                        si.Version = rdr["version"] == DBNull.Value ? "" : (string)rdr["version"];
                        si.Id = Convert.ToInt64(rdr["id"]);
                        // pcid and swid are cast directly, so a NULL in either throws
                        // InvalidCastException.
                        si.PcId = (string)rdr["pcid"];
                        si.SwId = (string)rdr["swid"];
                        // A NULL or empty type or status keeps the constructor's 'R'; otherwise
                        // only the first character is kept.
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0)
                            si.Type = ((string)rdr["type"]).ToCharArray()[0];
                        si.Request = rdr["request"] == DBNull.Value ? "" : (string)rdr["request"];
                        si.Response = rdr["response"] == DBNull.Value ? "" : (string)rdr["response"];
                        if (rdr["status"] != DBNull.Value && ((string)rdr["status"]).Length > 0)
                            si.Status = ((string)rdr["status"]).ToCharArray()[0];
                        // A NULL request or response date becomes the time of the read, not a
                        // stored value.
                        si.RequestDate = rdr["request_date"] == DBNull.Value ? DateTime.Now : (DateTime)rdr["request_date"];
                        si.ResponseDate = rdr["response_date"] == DBNull.Value ? DateTime.Now : (DateTime)rdr["response_date"];
                        // Unlike ComputerPolicy's list, the response is not split into approve and
                        // reject here, so those fields stay at their defaults whatever the status.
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
                // Runs whether the read finished or threw, and closes the reader before its
                // connection.
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }
    }
}
