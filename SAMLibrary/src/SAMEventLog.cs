/*
 * Holds one installer event from a PC's log and checks for it or stores it in MySQL. Command
 * builds a command with all seven fields bound, so ExistDB and AddDB send identical parameters. A
 * caller can run ExistDB first and call AddDB only when the count is 0, so that the same event is
 * not stored twice. Each call opens and disposes its own connection.
 */
using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One installer entry of a PC's event log (eventlog table).
    /// </summary>
    public class SAMEventLog
    {
        /// <summary>
        /// With no constructor, the fields start as 0, DateTime.MinValue and null until set.
        /// </summary>
        private long eventId;
        private DateTime eventDate;
        private string software;
        private string description;
        private string eventUser;
        private string pcId;
        private string eventName;

        public long EventId { get => eventId; set => eventId = value; }
        public DateTime EventDate { get => eventDate; set => eventDate = value; }
        public string Software { get => software; set => software = value; }
        public string Description { get => description; set => description = value; }
        public string EventUser { get => eventUser; set => eventUser = value; }
        public string PcId { get => pcId; set => pcId = value; }
        public string EventName { get => eventName; set => eventName = value; }

        /// <summary>
        /// Returns a command on the given open connection with every field bound, whether or not
        /// the query text uses each one.
        /// </summary>
        private MySqlCommand Command(MySqlConnection conn, string query)
        {
            MySqlCommand cmd = new MySqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@eventid", eventId);
            cmd.Parameters.AddWithValue("@event_date", eventDate);
            cmd.Parameters.AddWithValue("@software", software);
            cmd.Parameters.AddWithValue("@description", description);
            cmd.Parameters.AddWithValue("@event_user", eventUser);
            cmd.Parameters.AddWithValue("@pcid", pcId);
            cmd.Parameters.AddWithValue("@event_name", eventName);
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
                // ExecuteScalar returns the first column of the first row. Convert.ToInt32 turns a
                // COUNT result, which MySQL gives as a long, into an int. A query that returns no
                // row gives null, which converts to 0.
                return Convert.ToInt32(Command(conn, query).ExecuteScalar());
            }
        }

        /// <summary>
        /// Inserts the event and returns true; any error throws instead of returning false.
        /// </summary>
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
