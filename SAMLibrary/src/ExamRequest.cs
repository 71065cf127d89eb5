/*
 * Holds one exam request for a PC and writes it to MySQL. AddDB and UpdateDB share BindFields,
 * which turns the six bool flags into 'Y' or 'N' and binds the current time as both @create_date
 * and @modify_date. AddDB then keeps the new auto-increment id, which UpdateDB and UpdateErrorDB
 * bind as @id. An exam must therefore be added, or have its Id set, before it can be updated.
 */
using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One PC exam (exam_request table): what it searches, Y/N in the table, and its status
    /// (C진행 E완료 F실패).
    /// </summary>
    public class ExamRequest
    {
        private long id;
        private string pcId;
        private char status;
        private bool reg;
        private bool exe;
        private bool msi;
        private bool file;
        private bool font;
        private bool eventlog;
        private string fileName;

        public ExamRequest()
        {
            id = 0;
            status = 'C';
        }

        public long Id { get => id; set => id = value; }
        public string PcId { get => pcId; set => pcId = value; }
        public char Status { get => status; set => status = value; }
        public bool Reg { get => reg; set => reg = value; }
        public bool Exe { get => exe; set => exe = value; }
        public bool Msi { get => msi; set => msi = value; }
        public bool File { get => file; set => file = value; }
        public bool Font { get => font; set => font = value; }
        public bool Eventlog { get => eventlog; set => eventlog = value; }
        public string FileName { get => fileName; set => fileName = value; }

        /// <summary>
        /// Both dates get the time of this call, and the query's SQL decides which of them it
        /// stores.
        /// </summary>
        private void BindFields(MySqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@pcid", pcId);
            // Example: reg true and exe false bind @reg as 'Y' and @exe as 'N'.
            cmd.Parameters.AddWithValue("@reg", reg ? 'Y' : 'N');
            cmd.Parameters.AddWithValue("@exe", exe ? 'Y' : 'N');
            cmd.Parameters.AddWithValue("@msi", msi ? 'Y' : 'N');
            cmd.Parameters.AddWithValue("@file", file ? 'Y' : 'N');
            cmd.Parameters.AddWithValue("@file_name", fileName);
            cmd.Parameters.AddWithValue("@font", font ? 'Y' : 'N');
            cmd.Parameters.AddWithValue("@eventlog", eventlog ? 'Y' : 'N');
            cmd.Parameters.AddWithValue("@status", status);
            cmd.Parameters.AddWithValue("@create_date", DateTime.Now);
            cmd.Parameters.AddWithValue("@modify_date", DateTime.Now);
        }

        /// <summary>
        /// Adds the exam and keeps its new id.
        /// </summary>
        public bool AddDB(string connectionString, string query)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                BindFields(cmd);
                cmd.ExecuteNonQuery();
                // UpdateDB and UpdateErrorDB bind this id, so they depend on it being kept here.
                id = cmd.LastInsertedId;
                return true;
            }
        }

        public int UpdateDB(string connectionString, string query)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                BindFields(cmd);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Stores the status with the error message of a failed exam.
        /// </summary>
        public int UpdateErrorDB(string connectionString, string query, string errMsg)
        {
            // Binds only the status, the message and @id, so the caller sets Status, for example
            // to 'F', before calling; the other fields are not sent.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@status", status);
                cmd.Parameters.AddWithValue("@errMsg", errMsg);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
