/*
 * Holds five single-character report flags, each defaulting to 'Y', and moves them to and from
 * MySQL through caller-supplied query text. GetReportSettingListDB overwrites the flags from the
 * first result row, and UpdateDB writes the current flags back as five named parameters, so a
 * typical use is load, change properties, then update.
 */
namespace SAMLibrary
{
    using MySql.Data.MySqlClient;
    using System;
    using System.Diagnostics;

    public class ReportSettings
    {
        /// <summary>
        /// Each flag is one char read from a *_yn column and defaults to 'Y' until loaded.
        /// </summary>
        private char pcUse;
        private char printJob;
        private char usbAccess;
        private char fileAccess;
        private char eventLog;

        public ReportSettings()
        {
            this.pcUse = 'Y';
            this.printJob = 'Y';
            this.usbAccess = 'Y';
            this.fileAccess = 'Y';
            this.eventLog = 'Y';
        }

        public char PcUse { get => pcUse; set => pcUse = value; }
        public char PrintJob { get => printJob; set => printJob = value; }
        public char UsbAccess { get => usbAccess; set => usbAccess = value; }
        public char FileAccess { get => fileAccess; set => fileAccess = value; }
        public char EventLog { get => eventLog; set => eventLog = value; }

        public void GetReportSettingListDB(string connectionString, string query)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                MySqlCommand command = new MySqlCommand(query, connection);
                try
                {
                    connection.Open();
                    MySqlDataReader rdr = command.ExecuteReader();

                    // Only the first row is read; with no rows the fields keep their current
                    // values, such as the 'Y' defaults.
                    if (rdr.Read())
                    {
                        // Convert.ToChar accepts only a one-character string: "Y" gives 'Y', "YES"
                        // throws FormatException and DBNull throws InvalidCastException.
                        pcUse = Convert.ToChar(rdr["pc_use_yn"]);
                        printJob = Convert.ToChar(rdr["print_job_yn"]);
                        usbAccess = Convert.ToChar(rdr["usb_access_yn"]);
                        fileAccess = Convert.ToChar(rdr["file_access_yn"]);
                        eventLog = Convert.ToChar(rdr["eventlog_yn"]);
                    }
                    rdr.Close();

                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
        /// <summary>
        /// The connection is opened outside the try, so an open failure propagates without the
        /// debug message.
        /// </summary>
        public void UpdateDB(string connectionString, string query)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(query, connection);

                try
                {
                    // The query text must use these exact placeholder names; each char is bound as
                    // its own parameter.
                    command.Parameters.AddWithValue("@pcUseYn", pcUse);
                    command.Parameters.AddWithValue("@printUseYn", printJob);
                    command.Parameters.AddWithValue("@usbUseYn", usbAccess);
                    command.Parameters.AddWithValue("@fileUseYn", fileAccess);
                    command.Parameters.AddWithValue("@eventLogUseYn", eventLog);

                    // Prepare runs after all five parameters are added, right before execution.
                    command.Prepare();

                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("에러 : " + e.Message);
                    throw e;
                }
            }

        }
    }
}
