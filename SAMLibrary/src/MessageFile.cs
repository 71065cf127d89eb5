/*
 * Describes one attachment of a message and loads a message's attachments from MySQL. GetFileList
 * binds the message id as @message_id and empties the caller's list. It then adds one MessageFile
 * per row, with its id, owning message id and file name; the name is also what ToString shows.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One file attached to a message (message_file table); the file itself is on the file server.
    /// </summary>
    public class MessageFile
    {
        private long id;
        private long messageId;
        private string name;

        public MessageFile()
        {
            id = 0;
            messageId = 0;
        }

        public long Id { get => id; set => id = value; }
        public long MessageId { get => messageId; set => messageId = value; }
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// Gives the file name, so the object can be shown as text directly; this is null until a
        /// name is set.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// The files of the message bound as @message_id. The list is cleared first.
        /// </summary>
        public static void GetFileList(string connectionString, string query, long messageId, ref ArrayList files)
        {
            // A message with no files leaves the caller's list empty, not holding earlier entries.
            files.Clear();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@message_id", messageId);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        MessageFile f = new MessageFile();
                        f.id = Convert.ToInt64(rdr["id"]);
                        // message_id is taken from the row, not from the argument, so it reflects
                        // what the query actually returned.
                        f.messageId = Convert.ToInt64(rdr["message_id"]);
                        // A NULL name becomes an empty string; id and message_id go through
                        // Convert.ToInt64 whatever integer type the driver returns.
                        f.name = rdr["name"] == DBNull.Value ? "" : (string)rdr["name"];
                        files.Add(f);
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
