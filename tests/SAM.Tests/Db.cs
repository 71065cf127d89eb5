using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SAM.Tests
{
    /// <summary>
    /// The test database (loaded from 002_SAMLibrary/schema.sql by .ci/run); SAM_TEST_DB overrides it.
    /// </summary>
    public static class Db
    {
        public static readonly string Conn = System.Environment.GetEnvironmentVariable("SAM_TEST_DB")
            ?? "Server=127.0.0.1;Port=3306;Database=samtest;Uid=sam;Pwd=sampw;";

        public static void Exec(string sql)
        {
            using (var conn = new MySqlConnection(Conn))
            {
                conn.Open();
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (var conn = new MySqlConnection(Conn))
            {
                conn.Open();
                return new MySqlCommand(sql, conn).ExecuteScalar();
            }
        }

        /// <summary>Empties the named tables.</summary>
        public static void Clear(params string[] tables)
        {
            foreach (var t in tables) Exec("DELETE FROM " + t);
        }
    }
}
