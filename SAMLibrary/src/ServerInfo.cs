/*
 * Holds the system's network settings, an IP and port for several services plus a one-character
 * version flag, and persists them in a table row through caller-supplied SQL. AddDB and UpdateDB
 * bind all eight fields under the same parameter names, DeleteDB binds none, and GetSetverInfo
 * loads the fields back from whatever rows the query returns. Each method opens and closes its own
 * MySQL connection, so no call order is required. The in-memory values change only when a load
 * runs or a setter is called.
 */
using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    public class ServerInfo
    {
        private string tcpServerIp;
        /// <summary>
        /// Ports are plain ints with no range check here, so any value, including 0 or one above
        /// 65535, is stored and bound as given.
        /// </summary>
        private int serverServicePort;
        private int clientServicePort;
        private int clientTrayPort;
        private int serverManagerPort;
        /// <summary>
        /// One character; it is replaced on load only when the row carries a non-empty value.
        /// </summary>
        private char version;
        private string samServerIp;
        private int samServerPort;

        /// <summary>
        /// Starts with null IPs, every port 0 and version 'D'.
        /// </summary>
        public ServerInfo()
        {
            version = 'D';
        }

        /// <summary>
        /// Copies all eight settings; with strings immutable and the rest value types, the copy is
        /// fully independent.
        /// </summary>
        public ServerInfo(ServerInfo s)
        {
            tcpServerIp = s.tcpServerIp;
            serverServicePort = s.serverServicePort;
            clientServicePort = s.clientServicePort;
            clientTrayPort = s.clientTrayPort;
            serverManagerPort = s.serverManagerPort;
            version = s.version;
            samServerIp = s.samServerIp;
            samServerPort = s.samServerPort;
        }

        #region properties frequently accessed
        public string TcpServerIp
        {
            get { return tcpServerIp; }
            set { tcpServerIp = value; }
        }
        public int ServerServicePort
        {
            get { return serverServicePort; }
            set { serverServicePort = value; }
        }
        public int ClientServicePort
        {
            get { return clientServicePort; }
            set { clientServicePort = value; }
        }
        public int ClientTrayPort
        {
            get { return clientTrayPort; }
            set { clientTrayPort = value; }
        }
        public int ServerManagerPort
        {
            get { return serverManagerPort; }
            set { serverManagerPort = value; }
        }
        public char Version
        {
            get { return version; }
            set { version = value; }
        }
        public string SamServerIp
        {
            get { return samServerIp; }
            set { samServerIp = value; }
        }
        public int SamServerPort
        {
            get { return samServerPort; }
            set { samServerPort = value; }
        }
        #endregion

        #region methods

        //
        // server_information table로 부터 행 추가 (server_information table은 1행으로 관리)
        //
        public bool AddDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    // Binds every field, including the version char. Returns true once the command
                    // finishes, and any database error is rethrown rather than returned as false.
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@tcp_server_ip", tcpServerIp);
                    cmd.Parameters.AddWithValue("@server_service_port", serverServicePort);
                    cmd.Parameters.AddWithValue("@client_service_port", clientServicePort);
                    cmd.Parameters.AddWithValue("@client_tray_port", clientTrayPort);
                    cmd.Parameters.AddWithValue("@server_manager_port", serverManagerPort);
                    cmd.Parameters.AddWithValue("@version", version);
                    cmd.Parameters.AddWithValue("@sam_server_ip", samServerIp);
                    cmd.Parameters.AddWithValue("@sam_server_port", samServerPort);
                    cmd.ExecuteNonQuery();
                    return true;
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

        //
        // server_information table로 부터 행 수정 (server_information table은 1행으로 관리)
        //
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
                    cmd.Parameters.AddWithValue("@tcp_server_ip", tcpServerIp);
                    cmd.Parameters.AddWithValue("@server_service_port", serverServicePort);
                    cmd.Parameters.AddWithValue("@client_service_port", clientServicePort);
                    cmd.Parameters.AddWithValue("@client_tray_port", clientTrayPort);
                    cmd.Parameters.AddWithValue("@server_manager_port", serverManagerPort);
                    cmd.Parameters.AddWithValue("@version", version);
                    cmd.Parameters.AddWithValue("@sam_server_ip", samServerIp);
                    cmd.Parameters.AddWithValue("@sam_server_port", samServerPort);
                    // Returns the affected-row count. Because no key is bound, which rows change
                    // depends entirely on the caller's query.
                    return cmd.ExecuteNonQuery();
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

        //
        // server_information table로 부터 행 삭제 (server_information table은 1행으로 관리)
        //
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
                    // No parameters are bound, so the query alone determines which rows are
                    // removed.
                    return cmd.ExecuteNonQuery();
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

        //
        // server_information table의 모든 레코드를 로딩하여 memeber variable 세팅
        //
        public void GetSetverInfo(string connectionString, string query)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    // The result must contain all eight named columns, since each is read by name
                    // on every row.
                    rdr = cmd.ExecuteReader();

                    // Every returned row overwrites the fields, so with several rows the last one
                    // wins; with none, the object keeps its previous values.
                    while (rdr.Read())
                    {
                        // NULL text columns become empty strings and NULL ports become 0,
                        // replacing whatever was set before.
                        tcpServerIp = rdr["tcp_server_ip"] == DBNull.Value ? "" : (string)rdr["tcp_server_ip"];
                        serverServicePort = rdr["server_service_port"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["server_service_port"]);
                        clientServicePort = rdr["client_service_port"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["client_service_port"]);
                        clientTrayPort = rdr["client_tray_port"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["client_tray_port"]);
                        serverManagerPort = rdr["server_manager_port"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["server_manager_port"]);
                        // Version takes the first character of a non-empty value, for example "XY"
                        // gives 'X'. A NULL or empty column leaves the previous value, such as the
                        // default 'D', unlike the other fields, which are reset.
                        if (rdr["version"] != DBNull.Value && ((string)rdr["version"]).Length > 0)
                            version = ((string)rdr["version"]).ToCharArray()[0];
                        samServerIp = rdr["sam_server_ip"] == DBNull.Value ? "" : (string)rdr["sam_server_ip"];
                        samServerPort = rdr["sam_server_port"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["sam_server_port"]);
                    }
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
        #endregion
    }
}
