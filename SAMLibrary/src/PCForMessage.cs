using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// A message sent to one PC (pc_for_message table) and whether that PC has read it.
    /// </summary>
    public class PCForMessage
    {
        private string pcId;
        private long messageId;
        private bool isRead;

        public PCForMessage()
        {
            messageId = 0;
            isRead = false;
        }

        public string PcId { get => pcId; set => pcId = value; }
        public long MessageId { get => messageId; set => messageId = value; }
        public bool IsRead { get => isRead; set => isRead = value; }

        /// <summary>
        /// Stores the read mark as 'Y' or 'N' for @message_id and @pcid.
        /// </summary>
        public int UpdateIsRead(string connectionString, string query)
        {
            MySqlConnection conn = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@is_read", isRead ? 'Y' : 'N');
                    cmd.Parameters.AddWithValue("@message_id", messageId);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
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
    }
}
