/*
 * Represents one PC registered for screen capture, keyed by a database id and a PC id string, with
 * department and PC name fields filled only by the list load. Each instance method opens a
 * separate MySQL connection and runs caller-supplied SQL with the object's fields bound as named
 * parameters. Add and FindById both set id, which Update and Delete then bind as @id. FindById
 * looks a row up by the current pcId and overwrites fields from the result.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    public class ScreenCapturePC
    {
        /// <summary>
        /// Database key; stays 0 until Add, FindById or the list load sets it.
        /// </summary>
        private long id;
        private string pcId;
        private string pcName; // for report
        private long deptId; // for report
        private string deptName; // for report

        #region constructors
        public ScreenCapturePC()
        {
            id = 0;
            deptId = 0;
        }

        /// <summary>
        /// Copies all five fields, producing an independent instance since strings are immutable.
        /// </summary>
        public ScreenCapturePC(ScreenCapturePC s)
        {
            id = s.id;
            pcId = s.pcId;
            pcName = s.pcName;
            deptId = s.deptId;
            deptName = s.deptName;
        }
        #endregion

        #region properties frequently accessed
        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        public string PcId
        {
            get { return pcId; }
            set { pcId = value; }
        }
        public string PcName
        {
            get { return pcName; }
            set { pcName = value; }
        }
        public long DeptId
        {
            get { return deptId; }
            set { deptId = value; }
        }
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }
        #endregion

        #region methods
        public override string ToString()
        {
            return pcId;
        }

        public bool Add(string connectionString, string query)
        {
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    cmd.ExecuteNonQuery();
                    id = cmd.LastInsertedId;
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public int Update(string connectionString, string query)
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
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        public int Delete(string connectionString, string query)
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
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        //
        // 전체 screen_capture_pc 레코드를 로딩
        //
        static public void GetScreenCapturePCList(string connectionString, string query, ref ArrayList screenCaptures)
        {
            // Clearing first leaves only this query's rows in the list; a failure midway leaves
            // the rows read so far in place.
            screenCaptures.Clear();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        ScreenCapturePC row = new ScreenCapturePC();
                        // The query must supply id, dept_id, dept_name, pcid and pc_name. NULL
                        // text becomes an empty string and a NULL dept_id becomes 0, but a NULL id
                        // throws InvalidCastException.
                        row.id = Convert.ToInt64(rdr["id"]);
                        row.deptId = rdr["dept_id"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["dept_id"]);
                        row.deptName = rdr["dept_name"] == DBNull.Value ? "" : (string)rdr["dept_name"];
                        row.pcId = rdr["pcid"] == DBNull.Value ? "" : (string)rdr["pcid"];
                        row.pcName = rdr["pc_name"] == DBNull.Value ? "" : (string)rdr["pc_name"];
                        screenCaptures.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }

        //
        // @pcid로 1개 레코드를 검색하여 memeber variable 세팅
        //
        public int FindById(string connectionString, string query)
        {
            int count = 0;
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    // Searches by the current pcId, so PcId must be set before calling.
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    rdr = cmd.ExecuteReader();

                    // Each returned row overwrites id and pcId, so with several matches the last
                    // row wins. The returned count tells the caller how many there were, and 0
                    // means no match with the fields left unchanged. Name and department fields
                    // are never touched.
                    while (rdr.Read())
                    {
                        id = Convert.ToInt64(rdr["id"]);
                        pcId = rdr["pcid"] == DBNull.Value ? "" : (string)rdr["pcid"];
                        count++;
                    }
                }
                return count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null) rdr.Close();
                if (conn != null) conn.Close();
            }
        }
        #endregion
    }
}
