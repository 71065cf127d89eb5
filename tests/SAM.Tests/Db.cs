/*
 * Gives the tests direct database access: each call opens its own MySQL connection, binds the
 * values by position, and disposes of the connection at the end. The assembly attribute turns off
 * parallel test runs.
 */
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SAM.Tests
{
    /// <summary>
    /// The test database (loaded from SAMLibrary/schema.sql by .ci/run); SAM_TEST_DB overrides it.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// The environment variable wins when it is set.
        /// </summary>
        public static readonly string Conn = System.Environment.GetEnvironmentVariable("SAM_TEST_DB")
            ?? "Server=127.0.0.1;Port=3306;Database=samtest;Uid=sam;Pwd=sampw;";

        /// <summary>Runs the SQL with the values bound to @p0, @p1, ... in order.</summary>
        public static void Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(Conn))
            {
                conn.Open();
                Command(sql, conn, values).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(Conn))
            {
                conn.Open();
                // Gives the first column of the first row, or null when no row comes back.
                return Command(sql, conn, values).ExecuteScalar();
            }
        }

        private static MySqlCommand Command(string sql, MySqlConnection conn, object[] values)
        {
            var cmd = new MySqlCommand(sql, conn);
            // Value i is bound to @pi, so Exec(sql, a, b) binds a to @p0 and b to @p1.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        /// <summary>Empties the named tables.</summary>
        public static void Clear(params string[] tables)
        {
            // Table names go into the SQL text, because a parameter cannot name a table.
            foreach (var t in tables) Exec("DELETE FROM " + t);
        }
    }
}
