/*
 * Stores a notice-day value and, in separate instances, rows of software nearing renewal, and runs
 * caller-supplied MySQL query text against them. GetNoticeDay reads a scalar into the instance's
 * noticeDay. AddDB, UpdateDB and GetRenewalDateSoftwareExist all bind that stored value as @day,
 * so it must be set first, by GetNoticeDay, the string constructor or the NoticeDay setter. The
 * static list method instead takes the day as an argument and fills a caller's ArrayList with new
 * instances holding name, purchase count and renewal date. Every method opens its own connection,
 * closes it on exit and rethrows any exception.
 */
namespace SAMLibrary
{
    using MySql.Data.MySqlClient;
    using System;
    using System.Collections;

    public class RenewalDateNotice
    {
        private string noticeDay;
        private string name;
        private int purchaseNum;
        private string renewDate;

        public RenewalDateNotice()
        {
            this.noticeDay = string.Empty;
            this.name = string.Empty;
            this.purchaseNum = 0;
            this.renewDate = string.Empty;
        }
        /// <summary>
        /// Seeding the day here lets AddDB, UpdateDB and the count query run without calling
        /// GetNoticeDay first.
        /// </summary>
        public RenewalDateNotice(string day)
        {
            this.noticeDay = day;
            this.name = string.Empty;
            this.purchaseNum = 0;
            this.renewDate = string.Empty;
        }

        public string NoticeDay { get => noticeDay; set => noticeDay = value; }
        public string Name { get => name; set => name = value; }
        public int PurchaseNum { get => purchaseNum; set => purchaseNum = value; }
        public string RenewDate { get => renewDate; set => renewDate = value; }

        // 매크로&배포 탭의 만료알림창 리스트 조회/갱신
        public string GetNoticeDay(string connectionString, string query)
        {
            MySqlConnection connection = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand cmd = new MySqlCommand(query, connection);
                    // The "as string" cast also turns a non-text scalar, such as a numeric column,
                    // into null, and so into an empty string below.
                    noticeDay = cmd.ExecuteScalar() as string;
                    // ExecuteScalar gives null when the query returns no row, and DBNull for a NULL
                    // column; callers then get an empty string, never null.
                    if (noticeDay == null) noticeDay = string.Empty;
                    return noticeDay;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }
        /// <summary>
        /// The result is true or an exception is thrown, so callers never see false.
        /// </summary>
        public bool AddDB(string connectionString, string query)
        {
            MySqlConnection connection = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand command = new MySqlCommand(query, connection);
                    // Binds the field as it stands, which is an empty string if no day was ever
                    // set.
                    command.Parameters.AddWithValue("@day", noticeDay);

                    command.ExecuteNonQuery();
                    return true;
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }
        /// <summary>
        /// Returns the row count reported by ExecuteNonQuery, so callers can tell whether the
        /// update touched anything.
        /// </summary>
        public int UpdateDB(string connectionString, string query)
        {
            MySqlConnection connection = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand command = new MySqlCommand(query, connection);
                    command.Parameters.AddWithValue("@day", NoticeDay);

                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }

        // 메인윈도우 - 만료임박 SW 수 조회
        public int GetRenewalDateSoftwareExist(string connectionString, string query)
        {
            MySqlConnection connection = null;

            int count = 0;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    MySqlCommand command = new MySqlCommand(query, connection);
                    command.Parameters.AddWithValue("@day", NoticeDay);

                    // Convert.ToInt32 turns the provider's integer type into an int; a null scalar
                    // (no row) becomes 0, while DBNull throws InvalidCastException.
                    count = Convert.ToInt32(command.ExecuteScalar());
                    return count;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }
        // 메인윈도우 - 만료임박 SW 리스트 조회
        public static void GetRenewalDateSoftwareList(string connectionString, string query, string noticeday, ref ArrayList noticeList)
        {
            // The list is cleared before connecting, so a failed query leaves it empty or holding
            // only the rows read before the error.
            noticeList.Clear();
            MySqlConnection connection = null;
            MySqlDataReader rdr = null;

            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand command = new MySqlCommand(query, connection);
                    command.Parameters.AddWithValue("@day", noticeday);

                    rdr = command.ExecuteReader();

                    while (rdr.Read())
                    {
                        RenewalDateNotice item = new RenewalDateNotice();
                        // A NULL name becomes an empty string; otherwise the cast expects the
                        // column to come back as text.
                        item.name = (rdr["name"] == DBNull.Value) ? "" : (string)rdr["name"];
                        // There is no DBNull check here: Convert.ToInt32 on DBNull throws
                        // InvalidCastException instead of giving 0.
                        item.purchaseNum = Convert.ToInt32(rdr["purchase_num"]);
                        // As with name, a NULL becomes an empty string, and the cast expects a
                        // text value.
                        item.renewDate = (rdr["renew_date"] == DBNull.Value) ? "" : (string)rdr["renew_date"];
                        noticeList.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                if (connection != null)
                    connection.Close();
            }
        }
    }
}
