/*
 * Stores one manufacturer/software pair and runs MySQL statements that the caller supplies as
 * text, binding the object's fields as the named parameters @id, @manufacturer and @software, so
 * the SQL must use exactly those names. Each method opens its own connection from the given
 * connection string and closes it before returning. Add records the generated key in id, and
 * Update and Delete bind that key, so an object normally comes from Add or GetList before it is
 * updated or deleted. The static methods bind nothing, or read result rows into a caller's list.
 * Any database error is rethrown to the caller.
 */
using System;
using System.Collections;
using MySql.Data.MySqlClient;


namespace SAMLibrary
{
    public class FilterdSoftwares
    {
        /// <summary>
        /// Row key of this pair, 0 until Add stores the generated key or GetList reads it from a
        /// row.
        /// </summary>
        private long id;
        private string manufacturer;
        private string software;

        public FilterdSoftwares()
        {
            this.id = 0;
        }
        public FilterdSoftwares(string manufacturer, string software)
        {
            this.id = 0;
            this.manufacturer = manufacturer;
            this.software = software;
        }
        public FilterdSoftwares(FilterdSoftwares fs)
        {
            this.id = fs.id;
            this.manufacturer = fs.manufacturer;
            this.software = fs.software;
        }

        //properties

        public long Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public string Manufacturer
        {
            get
            {
                return manufacturer;
            }
            set
            {
                manufacturer = value;
            }
        }
        public string Software
        {
            get
            {
                return software;
            }
            set
            {
                software = value;
            }
        }

        public bool Add(string connectionString, string query)
        {
            MySqlConnection connection = null;
            MySqlDataReader dataReader = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCommand = new MySqlCommand(query, connection);
                    myCommand.Parameters.AddWithValue("@manufacturer", this.manufacturer);
                    myCommand.Parameters.AddWithValue("@software", this.software);
                    myCommand.ExecuteNonQuery();
                    // Keeps the auto-increment key of the inserted row so a later Update or Delete
                    // on this object can bind it as @id.
                    this.id = myCommand.LastInsertedId;

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Binds all three fields and returns the row count reported by ExecuteNonQuery; whether 0
        /// means no match depends on the caller's SQL, for example an id still 0 from the default
        /// constructor.
        /// </summary>
        public int Update(string connectionString, string query)
        {
            MySqlConnection connection = null;
            MySqlDataReader dataReader = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCommand = new MySqlCommand(query, connection);
                    myCommand.Parameters.AddWithValue("@id", this.id);
                    myCommand.Parameters.AddWithValue("@manufacturer", this.manufacturer);
                    myCommand.Parameters.AddWithValue("@software", this.software);

                    return myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
        public int Delete(string connectionString, string query)
        {
            MySqlConnection connection = null;
            MySqlDataReader dataReader = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCommand = new MySqlCommand(query, connection);
                    myCommand.Parameters.AddWithValue("@id", this.id);

                    return myCommand.ExecuteNonQuery();
                }
                }
           catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// No parameters are bound, so the query text must be complete as given; the returned count
        /// comes straight from ExecuteNonQuery.
        /// </summary>
        public static int DeleteALL(string connectionString, string query)
        {
            MySqlConnection connection = null;
            MySqlDataReader dataReader = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCommand = new MySqlCommand(query, connection);

                    return myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Runs the given statement unchanged with no parameters and returns ExecuteNonQuery's
        /// result.
        /// </summary>
        public static int ResetId(string connectionString, string query)
        {
            MySqlConnection connection = null;
            MySqlDataReader dataReader = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCommand = new MySqlCommand(query, connection);

                    return myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// The list is cleared before the query runs, so if the query fails the caller is left with
        /// an empty or partly filled list; the result set must contain columns named id,
        /// manufacturer and software.
        /// </summary>
        public static void GetList(string connectionString, string query, ref ArrayList list)
        {
            list.Clear();
            MySqlConnection connection = null;
            MySqlDataReader dataReader = null;
            try
            {
                using (connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    MySqlCommand myCommand = new MySqlCommand(query, connection);
                    dataReader = myCommand.ExecuteReader();

                    while (dataReader.Read())
                    {
                        FilterdSoftwares info = new FilterdSoftwares();
                        // Convert.ToInt64 accepts any numeric column type for the key.
                        info.id = Convert.ToInt64(dataReader["id"]);
                        // A NULL column becomes an empty string, so loaded objects never hold null
                        // text; a non-null value is cast to string, which throws if the column is
                        // not text.
                        info.manufacturer = dataReader["manufacturer"] == System.DBNull.Value ? "" : (string)dataReader["manufacturer"];
                        info.software = dataReader["software"] == System.DBNull.Value ? "" : (string)dataReader["software"];

                        list.Add(info);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed before its connection so the connection is not closed under
                // an open reader.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }
    }
}
