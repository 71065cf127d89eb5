/*
 * Holds one computer row in memory and loads it from MySQL. GetComputerDB opens its own
 * connection, runs the caller's query with the id bound as @id, and copies the first row's columns
 * into a new Computer. The query must use @id and return columns named id, name, ip and dept_id. A
 * NULL name or ip becomes an empty string, and a NULL dept_id becomes 0, the same value the
 * default constructor sets.
 */
using System;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One PC of the computer table: its id, name, address and department.
    /// </summary>
    public class Computer
    {
        private string id;
        private string name;
        private string ip;
        private long deptId;

        public Computer()
        {
            deptId = 0;
        }

        /// <summary>
        /// Copy constructor that takes all four fields from c, so c must not be null.
        /// </summary>
        public Computer(Computer c)
        {
            id = c.id;
            name = c.name;
            ip = c.ip;
            deptId = c.deptId;
        }

        public string Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public string Ip { get => ip; set => ip = value; }
        public long DeptId { get => deptId; set => deptId = value; }

        /// <summary>
        /// Shows the computer by its name wherever it is turned into text; a default-constructed
        /// Computer has no name yet, so this returns null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Loads the row whose id is bound as @id. With no matching row the result is null.
        /// </summary>
        public static Computer GetComputerDB(string connectionString, string query, string id)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@id", id);
                    rdr = cmd.ExecuteReader();

                    Computer c = null;
                    // Only the first row is read and any further rows are ignored; with no row, c
                    // stays null and null is returned.
                    if (rdr.Read())
                    {
                        c = new Computer();
                        // id is cast directly rather than defaulted like the other columns, so a
                        // NULL id throws InvalidCastException.
                        c.id = (string)rdr["id"];
                        c.name = rdr["name"] == DBNull.Value ? "" : (string)rdr["name"];
                        c.ip = rdr["ip"] == DBNull.Value ? "" : (string)rdr["ip"];
                        // Convert.ToInt64 accepts whatever integer type the driver returns for
                        // dept_id, where a direct cast to long would throw for an int or a
                        // decimal.
                        c.deptId = rdr["dept_id"] == DBNull.Value ? 0 : Convert.ToInt64(rdr["dept_id"]);
                    }
                    return c;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on error alike, and closes the reader before the connection
                // it reads from.
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }
    }
}
