using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// The state of one exam on one PC (exam_request_pc table).
    /// </summary>
    public class ExamRequestPC
    {
        private long examRequestId;
        private string pcId;
        private char status;

        public ExamRequestPC()
        {
            examRequestId = 0;
            status = 'C';
        }

        public long ExamRequestId { get => examRequestId; set => examRequestId = value; }
        public string PcId { get => pcId; set => pcId = value; }
        public char Status { get => status; set => status = value; }

        private int Execute(string connectionString, string query, string errMsg)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@exam_request_id", examRequestId);
                cmd.Parameters.AddWithValue("@pcid", pcId);
                cmd.Parameters.AddWithValue("@status", status);
                cmd.Parameters.AddWithValue("@errMsg", errMsg);
                cmd.Parameters.AddWithValue("@create_date", DateTime.Now);
                cmd.Parameters.AddWithValue("@modify_date", DateTime.Now);
                return cmd.ExecuteNonQuery();
            }
        }

        public bool AddDB(string connectionString, string query)
        {
            Execute(connectionString, query, null);
            return true;
        }

        /// <summary>
        /// Sets the status of this PC's row of the exam (@exam_request_id, @pcid).
        /// </summary>
        public int UpdateDBByExamRequestId(string connectionString, string query)
        {
            return Execute(connectionString, query, null);
        }

        /// <summary>
        /// Stores the status with the error message of a failed exam.
        /// </summary>
        public int UpdateErrorDB(string connectionString, string query, string errMsg)
        {
            return Execute(connectionString, query, errMsg);
        }
    }
}
