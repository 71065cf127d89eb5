/*
 * Represents one screen-capture file record tied to a PC id and moves it to and from MySQL. Each
 * instance method opens its own connection, binds the object's fields as named parameters into SQL
 * text supplied by the caller and runs it, so the query must use the parameter names that method
 * binds. Add stores the generated key in id, which Update and Delete later bind as @id, so an
 * instance must come from Add or a list load before those two can target its row. Only the report
 * loader fills the department and PC name fields.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    public class ScreenCaptureFile
    {
        /// <summary>
        /// Database key; 0 until Add or a list load sets it.
        /// </summary>
        private long id;
        private string pcId;
        private string pcName; // for report
        private long deptId; // for report
        private string deptName; // for report
        private string fileName;
        /// <summary>
        /// Date and time of the capture are kept as two separate DateTime values, each bound and
        /// read as its own column.
        /// </summary>
        private DateTime fileDate;
        private DateTime fileTime;

        #region constructors
        public ScreenCaptureFile()
        {
            id = 0;
            deptId = 0;
        }

        /// <summary>
        /// Copies every field; strings are immutable and DateTime is a value type, so later changes
        /// to either object do not affect the other.
        /// </summary>
        public ScreenCaptureFile(ScreenCaptureFile s)
        {
            id = s.id;
            pcId = s.pcId;
            pcName = s.pcName;
            deptId = s.deptId;
            deptName = s.deptName;
            fileName = s.fileName;
            fileDate = s.fileDate;
            fileTime = s.fileTime;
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
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public DateTime FileDate
        {
            get { return fileDate; }
            set { fileDate = value; }
        }
        public DateTime FileTime
        {
            get { return fileTime; }
            set { fileTime = value; }
        }
        #endregion

        #region methods
        public override string ToString()
        {
            return fileName;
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
                    cmd.Parameters.AddWithValue("@file_name", fileName);
                    cmd.Parameters.AddWithValue("@file_date", fileDate);
                    cmd.Parameters.AddWithValue("@file_time", fileTime);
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
                    cmd.Parameters.AddWithValue("@file_name", fileName);
                    cmd.Parameters.AddWithValue("@file_date", fileDate);
                    cmd.Parameters.AddWithValue("@file_time", fileTime);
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
        // 전체 screen_capture_file 레코드를 로딩
        //
        static public void GetScreenCaptureList(string connectionString, string query, ref ArrayList screenCaptures)
        {
            // Clearing first means the list holds only this query's rows. If reading fails
            // partway, the rows already read stay in the list when the exception propagates.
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
                        ScreenCaptureFile row = new ScreenCaptureFile();
                        // The query must return id, pcid, file_name, file_date and file_time. A
                        // NULL pcid or file_name becomes an empty string, while a NULL in id or
                        // either date column throws InvalidCastException.
                        row.id = Convert.ToInt64(rdr["id"]);
                        row.pcId = rdr["pcid"] == DBNull.Value ? "" : (string)rdr["pcid"];
                        row.fileName = rdr["file_name"] == DBNull.Value ? "" : (string)rdr["file_name"];
                        row.fileDate = (DateTime)rdr["file_date"];
                        row.fileTime = (DateTime)rdr["file_time"];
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
        // report용
        //
        static public void GetScreenCaptureListForReport(string connectionString, string sQuery, DateTime fromDate, DateTime toDate, ref ArrayList screenCaptures)
        {
            screenCaptures.Clear();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    // Create and execute query
                    MySqlCommand cmd = new MySqlCommand(sQuery, conn);
                    // @from_date is the start of fromDate's day and @to_date the start of the day
                    // after toDate. So fromDate at day D 14:20 and toDate at day E 09:00 give D
                    // 00:00 and E+1 00:00, and a query filtering with >= and < then spans all of
                    // days D through E.
                    cmd.Parameters.AddWithValue("@from_date", fromDate.Date);
                    cmd.Parameters.AddWithValue("@to_date", toDate.AddDays(1).Date);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        // Fill the data item members
                        ScreenCaptureFile row = new ScreenCaptureFile();
                        // dept_id is read as a 32-bit int and widened into the long field, and
                        // NULL department or name columns fall back to 0 or empty strings. id is
                        // not read here, so it stays 0.
                        row.deptId = rdr["dept_id"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["dept_id"]);
                        row.deptName = rdr["dept_name"] == DBNull.Value ? "" : (string)rdr["dept_name"];
                        row.pcId = rdr["pcid"] == DBNull.Value ? "" : (string)rdr["pcid"];
                        row.pcName = rdr["pc_name"] == DBNull.Value ? "" : (string)rdr["pc_name"];
                        row.fileName = rdr["file_name"] == DBNull.Value ? "" : (string)rdr["file_name"];
                        row.fileDate = (DateTime)rdr["file_date"];
                        row.fileTime = (DateTime)rdr["file_time"];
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
        #endregion
    }
}
