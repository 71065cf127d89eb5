/*
 * Tracks a removal order for one installed software on a PC and writes its two flags back to
 * MySQL. Both flags are kept as the strings "Y" or "N", start at "N", and are bound as they are.
 * Each update method sends only its own flag plus the @pcswid key; the PC id is held but bound by
 * neither.
 */
using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// An administrator's request to remove a software from a PC (pcsoftware_delete table), with
    /// the PC's read and removed marks as "Y" or "N".
    /// </summary>
    public class PCSoftwareDelete
    {
        private string pcId;
        private string pcSwId;
        private string isRead;
        private string isDelete;

        public PCSoftwareDelete()
        {
            isRead = "N";
            isDelete = "N";
        }

        public string PcId { get => pcId; set => pcId = value; }
        public string PcSwId { get => pcSwId; set => pcSwId = value; }
        public string IsRead { get => isRead; set => isRead = value; }
        public string IsDelete { get => isDelete; set => isDelete = value; }

        public int UpdateReadByPcSwId(string connectionString, string query)
        {
            MySqlConnection conn = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    // The string goes out unchanged, so whatever text IsRead holds, not only "Y"
                    // or "N", reaches the query.
                    cmd.Parameters.AddWithValue("@is_read", isRead);
                    cmd.Parameters.AddWithValue("@pcswid", pcSwId);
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
        /// Same as the read update but for the removed flag. The two flags are written in separate
        /// calls, each with its own query.
        /// </summary>
        public int UpdateIsDeleteByPcSwId(string connectionString, string query)
        {
            MySqlConnection conn = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    // Like the read flag, isDelete is bound as raw text, so the caller sets it to
                    // the value the column expects.
                    cmd.Parameters.AddWithValue("@is_delete", isDelete);
                    cmd.Parameters.AddWithValue("@pcswid", pcSwId);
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
