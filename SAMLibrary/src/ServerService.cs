/*
 * Represents one server service record and reads or updates it in MySQL. GetServerServiceList runs
 * a query with no parameters and appends one ServerService per row to the caller's list. UpdateDB
 * writes an object's address and status back by its id, with the current time as @modify_date.
 * Both use using blocks, so the reader and connection are disposed even when a call throws.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One SAM server service (server_service table): its address and status (N동작 F중지).
    /// </summary>
    public class ServerService
    {
        private long id;
        private string ip;
        private char status;

        public ServerService()
        {
            id = 0;
            // A service read from a row keeps this 'N' unless the row's status is non-empty.
            status = 'N';
        }

        public long Id { get => id; set => id = value; }
        public string Ip { get => ip; set => ip = value; }
        public char Status { get => status; set => status = value; }

        /// <summary>
        /// Returns the number of rows changed, which is 0 when no row matches this id.
        /// </summary>
        public int UpdateDB(string connectionString, string query)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@ip", ip);
                cmd.Parameters.AddWithValue("@status", status);
                cmd.Parameters.AddWithValue("@modify_date", DateTime.Now);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds the services the query selects to the list.
        /// </summary>
        public static void GetServerServiceList(string connectionString, string query, ArrayList services)
        {
            // The list is appended to, not cleared, so calling twice with the same list holds both
            // results.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                using (MySqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        ServerService s = new ServerService();
                        s.id = Convert.ToInt64(rdr["id"]);
                        // A NULL ip becomes an empty string. The id goes through Convert.ToInt64
                        // whatever integer type the driver returns.
                        s.ip = rdr["ip"] == DBNull.Value ? "" : (string)rdr["ip"];
                        // Only the first character of a non-empty status is kept.
                        if (rdr["status"] != DBNull.Value && ((string)rdr["status"]).Length > 0)
                            s.status = ((string)rdr["status"]).ToCharArray()[0];
                        services.Add(s);
                    }
                }
            }
        }
    }
}
