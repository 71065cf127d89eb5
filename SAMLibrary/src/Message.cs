/*
 * Represents a message shown to a PC and loads a PC's messages from MySQL. GetMessageListByPC
 * binds both the PC id and its department id, so the caller's query can match messages by either
 * one. It then fills the caller's list in place with one Message per row. The attached file list
 * starts empty and is not filled here; MessageFile.GetFileList loads a message's files by its id
 * into such a list.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One message from the administrator to PCs (message table), with this PC's read mark and its
    /// attached files.
    /// </summary>
    public class Message
    {
        private long id;
        private char type;          // A전체 D부서 P PC
        private string msg;
        private DateTime createDate;
        private bool isRead;
        private ArrayList fileList;

        public Message()
        {
            id = 0;
            // A blank type remains when the row's type is NULL or empty.
            type = ' ';
            createDate = DateTime.Now;
            isRead = false;
            // fileList is never null on a new Message, so callers can add to it or clear it
            // without a check.
            fileList = new ArrayList();
        }

        public long Id { get => id; set => id = value; }
        public char Type { get => type; set => type = value; }
        public string Msg { get => msg; set => msg = value; }
        public DateTime CreateDate { get => createDate; set => createDate = value; }
        public bool IsRead { get => isRead; set => isRead = value; }
        public ArrayList FileList { get => fileList; set => fileList = value; }

        /// <summary>
        /// The messages of this PC (bound as @pcid; its department as @dept_id). is_read 'Y' reads
        /// as read. The list is cleared first.
        /// </summary>
        public static void GetMessageListByPC(string connectionString, string query, long deptId, string pcId, ref ArrayList messages)
        {
            // Clearing first keeps rows from an earlier call from piling up. If a failure happens
            // partway, the list holds the rows read so far.
            messages.Clear();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    cmd.Parameters.AddWithValue("@dept_id", deptId);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        Message m = new Message();
                        m.id = Convert.ToInt64(rdr["id"]);
                        // Only the first character of type is kept.
                        if (rdr["type"] != DBNull.Value && ((string)rdr["type"]).Length > 0)
                            m.type = ((string)rdr["type"]).ToCharArray()[0];
                        m.msg = rdr["msg"] == DBNull.Value ? "" : (string)rdr["msg"];
                        // create_date is cast directly, so a NULL there throws.
                        m.createDate = (DateTime)rdr["create_date"];
                        // Any value other than "Y", including NULL, "y" or "N", reads as unread,
                        // because the string comparison is exact.
                        m.isRead = rdr["is_read"] != DBNull.Value && (string)rdr["is_read"] == "Y";
                        messages.Add(m);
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
