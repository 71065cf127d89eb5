/*
 * Models a request to use a PC on one day between two times, and moves it to and from MySQL. AddDB
 * inserts the fields as named parameters and stores the new auto-increment id, which DeleteDB
 * later binds as @id. GetComputerPolicyListByPCID reads every row the query returns for a PC. It
 * also copies the administrator's response, by status, into approve or reject fields that only the
 * list read fills. Each method opens and closes its own connection, and the SQL always comes from
 * the caller, which must use the parameter and column names bound here.
 */
using System;
using System.Collections;

using MySql.Data.MySqlClient;

namespace SAMLibrary
{
    /// <summary>
    /// One PC use request (computer_policy table): the day and hours asked for, the request and the
    /// administrator's response.
    /// </summary>
    public class ComputerPolicy
    {
        private long id;
        private string pcId;
        private DateTime useDate;
        private DateTime fromTime;
        private DateTime toTime;
        private string request;
        private string response;
        private char status;            // R요청 A승인 J거절
        private DateTime requestDate;
        private DateTime responseDate;

        // 조회용
        private DateTime approveDate;
        /// <summary>
        /// approve, approveDate, reject and rejectDate are set only by the list read and are never
        /// sent by AddDB.
        /// </summary>
        private string approve;
        private DateTime rejectDate;
        private string reject;

        /// <summary>
        /// Defaults for a fresh request: status 'R', today as the use day, and the current moment
        /// for both times and both dates. The approve and reject dates get 01-01-01 01:01:01 as a
        /// placeholder, which the list read overwrites only on the side that matches the status.
        /// </summary>
        public ComputerPolicy()
        {
            id = 0;
            status = 'R';
            useDate = DateTime.Today;
            // fromTime and toTime start equal, which is an empty range, until the caller sets
            // them.
            fromTime = DateTime.Now;
            toTime = DateTime.Now;
            requestDate = DateTime.Now;
            responseDate = DateTime.Now;
            approveDate = new DateTime(1, 1, 1, 1, 1, 1);
            approve = String.Empty;
            rejectDate = new DateTime(1, 1, 1, 1, 1, 1);
            reject = String.Empty;
        }

        /// <summary>
        /// Copies all fourteen fields, including the display-only approve and reject ones; p must
        /// not be null.
        /// </summary>
        public ComputerPolicy(ComputerPolicy p)
        {
            id = p.id;
            pcId = p.pcId;
            useDate = p.useDate;
            fromTime = p.fromTime;
            toTime = p.toTime;
            request = p.request;
            response = p.response;
            status = p.status;
            requestDate = p.requestDate;
            responseDate = p.responseDate;
            approveDate = p.approveDate;
            approve = p.approve;
            rejectDate = p.rejectDate;
            reject = p.reject;
        }

        public long Id { get => id; set => id = value; }
        public string PcId { get => pcId; set => pcId = value; }
        public DateTime UseDate { get => useDate; set => useDate = value; }
        public DateTime FromTime { get => fromTime; set => fromTime = value; }
        public DateTime ToTime { get => toTime; set => toTime = value; }
        public string Request { get => request; set => request = value; }
        public string Response { get => response; set => response = value; }
        public char Status { get => status; set => status = value; }
        public DateTime RequestDate { get => requestDate; set => requestDate = value; }
        public DateTime ResponseDate { get => responseDate; set => responseDate = value; }
        public DateTime ApproveDate { get => approveDate; set => approveDate = value; }
        public string Approve { get => approve; set => approve = value; }
        public DateTime RejectDate { get => rejectDate; set => rejectDate = value; }
        public string Reject { get => reject; set => reject = value; }

        /// <summary>
        /// Inserts the request and writes the database's new id into this object, so a later
        /// DeleteDB on the same object targets the inserted row. It returns true on success, and
        /// any failure throws instead of returning false.
        /// </summary>
        public bool AddDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcId);
                    cmd.Parameters.AddWithValue("@use_date", useDate);
                    cmd.Parameters.AddWithValue("@from_time", fromTime);
                    cmd.Parameters.AddWithValue("@to_time", toTime);
                    cmd.Parameters.AddWithValue("@request", request);
                    cmd.Parameters.AddWithValue("@response", response);
                    // status is bound as a single char; the list read takes it back as the first
                    // character of a string column.
                    cmd.Parameters.AddWithValue("@status", status);
                    cmd.Parameters.AddWithValue("@request_date", requestDate);
                    cmd.Parameters.AddWithValue("@response_date", responseDate);
                    cmd.ExecuteNonQuery();
                    // LastInsertedId is the AUTO_INCREMENT value of this INSERT on this
                    // connection, so it must be read before the using block disposes the
                    // connection.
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
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// Deletes by this object's id and returns the number of affected rows, which is 0 when no
        /// row has that id.
        /// </summary>
        public int DeleteDB(string connectionString, string query)
        {
            MySqlConnection conn = null;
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
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// This PC's requests. Status 'A' puts the response on the approve side and 'J' on the
        /// reject side; the other side keeps the year-1 placeholder date and an empty text.
        /// </summary>
        public static void GetComputerPolicyListByPCID(string connectionString, string query, string pcid, out ArrayList policies)
        {
            // A new list replaces whatever the caller held. A PC with no requests yields an empty
            // list, not null.
            policies = new ArrayList();
            MySqlConnection conn = null;
            MySqlDataReader rdr = null;
            try
            {
                using (conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@pcid", pcid);
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        ComputerPolicy p = new ComputerPolicy();
                        // Convert.ToInt64 takes the id whatever integer type the driver returns.
                        p.id = Convert.ToInt64(rdr["id"]);
                        p.pcId = (string)rdr["pcid"];
                        // use_date, from_time and to_time are cast directly, so a NULL in any of
                        // them throws; request and response fall back to empty strings instead.
                        p.useDate = (DateTime)rdr["use_date"];
                        p.fromTime = (DateTime)rdr["from_time"];
                        p.toTime = (DateTime)rdr["to_time"];
                        p.request = rdr["request"] == DBNull.Value ? "" : (string)rdr["request"];
                        p.response = rdr["response"] == DBNull.Value ? "" : (string)rdr["response"];
                        // A NULL or empty status keeps the constructor's 'R'. Otherwise only the
                        // first character is kept, so "AX" reads as 'A'.
                        if (rdr["status"] != DBNull.Value && ((string)rdr["status"]).Length > 0)
                            p.status = ((string)rdr["status"]).ToCharArray()[0];
                        // A NULL request or response date becomes the moment of reading, not a
                        // stored value.
                        p.requestDate = rdr["request_date"] == DBNull.Value ? DateTime.Now : (DateTime)rdr["request_date"];
                        p.responseDate = rdr["response_date"] == DBNull.Value ? DateTime.Now : (DateTime)rdr["response_date"];

                        // Example: status 'A' with response "ok" dated D puts D and "ok" into
                        // approveDate and approve, while the reject side keeps the placeholder
                        // date and an empty text. Status 'R' fills neither side.
                        if (p.status == 'A')
                        {
                            p.approveDate = p.responseDate;
                            p.approve = p.response;
                        }
                        else if (p.status == 'J')
                        {
                            p.rejectDate = p.responseDate;
                            p.reject = p.response;
                        }
                        policies.Add(p);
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
