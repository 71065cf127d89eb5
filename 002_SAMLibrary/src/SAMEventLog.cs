using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One installer entry of a PC's event log (eventlog table).
    /// </summary>
    public class SAMEventLog
    {
        public long EventId { get; set; }
        public DateTime EventDate { get; set; }
        public string Software { get; set; }
        public string Description { get; set; }
        public string EventUser { get; set; }
        public string PcId { get; set; }
        public string EventName { get; set; }

        private MySqlCommand Command(MySqlConnection conn, string query)
        {
            MySqlCommand cmd = new MySqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@eventid", EventId);
            cmd.Parameters.AddWithValue("@event_date", EventDate);
            cmd.Parameters.AddWithValue("@software", Software);
            cmd.Parameters.AddWithValue("@description", Description);
            cmd.Parameters.AddWithValue("@event_user", EventUser);
            cmd.Parameters.AddWithValue("@pcid", PcId);
            cmd.Parameters.AddWithValue("@event_name", EventName);
            return cmd;
        }

        /// <summary>
        /// The number of stored rows for the same event, date, software, user and PC.
        /// </summary>
        public int ExistDB(string connectionString, string query)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                return Convert.ToInt32(Command(conn, query).ExecuteScalar());
            }
        }

        public bool AddDB(string connectionString, string query)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                Command(conn, query).ExecuteNonQuery();
                return true;
            }
        }
    }
}
