/*
 * Holds the database and FTP settings for the tray client, reads them from config.xml in the
 * common application data folder, and writes them back. ParseParam fills the fields from elements
 * under /config/mysql and /config/ftp, and logs any error instead of throwing. SaveParam writes
 * the current fields into two copies of config.xml through SaveConfigFile. The first copy is in
 * the folder named after the entry assembly and the second is in the SAMClientService folder.
 * DBConnectionString and FileServerUrl build connection targets from whatever the fields hold at
 * call time.
 */
using SAMLibrary;
using System;
using System.IO;
using System.Xml;

namespace SamClientTray
{
    /// <summary>
    /// Starts with every field null, so call ParseParam or set the properties before building a
    /// connection string or saving.
    /// </summary>
    public class DBParameter
    {
        private string server;
        private string database;
        private string port;
        private string id;
        /// <summary>
        /// Holds the database password as it appears in config.xml; only DBConnectionString passes
        /// it through HashUtility.Decrypt.
        /// </summary>
        private string password;
        private string ftpServer;
        private string ftpPort;
        private string ftpUser;
        private string ftpPassword;

        public DBParameter()
        {
        }

        /// <summary>
        /// Copies all nine fields; strings are immutable, so assigning a new value on either
        /// instance later leaves the other unchanged.
        /// </summary>
        public DBParameter(DBParameter p)
        {
            server = p.server;
            database = p.database;
            port = p.port;
            id = p.id;
            password = p.password;
            ftpServer = p.ftpServer;
            ftpPort = p.ftpPort;
            ftpUser = p.ftpUser;
            ftpPassword = p.ftpPassword;
        }

        public String Server
        {
            get => server;
            set => server = value;
        }

        public String Database
        {
            get => database;
            set => database = value;
        }

        public String Port
        {
            get => port;
            set => port = value;
        }

        public String Id
        {
            get => id;
            set => id = value;
        }

        public String Password
        {
            get => password;
            set => password = value;
        }

        public String FtpServer
        {
            get => ftpServer;
            set => ftpServer = value;
        }

        public String FtpPort
        {
            get => ftpPort;
            set => ftpPort = value;
        }

        public String FtpUser
        {
            get => ftpUser;
            set => ftpUser = value;
        }

        /// <summary>
        /// Returned and saved exactly as stored; nothing in this class passes it through
        /// HashUtility.Decrypt.
        /// </summary>
        public String FtpPassword
        {
            get => ftpPassword;
            set => ftpPassword = value;
        }

        /// <summary>
        /// Builds a semicolon-separated key=value string in a fixed order; for example server "db",
        /// port "3306", database "sam", id "u" gives
        /// "Server=db;Port=3306;Database=sam;Uid=u;Pwd=&lt;decrypted&gt;;". Null fields concatenate
        /// as empty text.
        /// </summary>
        public string DBConnectionString()
        {
            return "Server=" + server + ";Port=" + port + ";Database=" + database + ";Uid=" + id + ";Pwd=" + HashUtility.Decrypt(password) + ";";
        }

        public string FileServerUrl()
        {
            return ftpServer.TrimEnd('/') + ":" + ftpPort + "/";
        }

        /// <summary>
        /// Each of the nine lookups is independent, so a config that lacks some elements updates
        /// only the fields whose elements exist, and the rest keep their earlier values.
        /// </summary>
        public void ParseParam()
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The folder name comes from the entry assembly's name, so a different executable
                // reads a different config.xml.
                String exeName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                String commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + exeName;
                // The folder is created if absent, but the file itself is not; Load then throws,
                // every field stays unchanged and the error is logged.
                if (!Directory.Exists(commonPath)) Directory.CreateDirectory(commonPath);
                String configPath = commonPath + "\\config.xml";
                // A missing or malformed file throws here, before any field is touched, and the
                // catch below logs it.
                xmlDocument.Load(configPath);

                XmlNode node;
                // The absolute XPath matches only when the root element is named config.
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/server");
                if (node != null) server = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/database");
                if (node != null) database = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/port");
                if (node != null) port = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/id");
                if (node != null) id = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/password");
                if (node != null) password = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/server");
                if (node != null) ftpServer = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/port");
                if (node != null) ftpPort = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/user");
                if (node != null) ftpUser = node.InnerText;
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/password");
                if (node != null) ftpPassword = node.InnerText;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers cannot tell from the return
                // whether the settings were loaded.
                LogUtility.WriteToFile("config.xml - Error Occurred: " + ex.Message);
            }
        }

        /// <summary>
        /// Both copies get the same nine values. The tray copy is written first, so an exception
        /// there skips the service copy, and the error passes to the caller.
        /// </summary>
        public void SaveParam()
        {
            try
            {
                // Step 1
                // Save to common appdata\samclienttray folder
                {
                    String exeName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                    String commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + exeName;

                    // SaveConfigFile edits an existing file, so config.xml must already exist in
                    // this folder or the save fails.
                    SaveConfigFile(commonPath);
                }

                // Step 2
                // Save to common appdata\samclientsevice folder
                {
                    // This folder name is fixed rather than derived from the entry assembly, so
                    // the service's copy is written to the same path whichever executable saves.
                    String serviceName = "SAMClientService";
                    String commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + serviceName;

                    SaveConfigFile(commonPath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the existing config.xml under the given folder, updates or adds the nine elements,
        /// and saves the file back to the same path. Elements and attributes this method does not
        /// touch are kept as loaded. It creates the folder when absent but not the file, so a
        /// missing file throws from Load and nothing is written.
        /// </summary>
        private void SaveConfigFile(String path)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                String configPath = path + "\\config.xml";
                xmlDocument.Load(configPath);

                // A missing mysql or ftp section is added, and missing elements go into it.
                XmlNode rootNode = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql")
                    ?? xmlDocument.DocumentElement.AppendChild(xmlDocument.CreateElement("mysql"));

                XmlNode node;
                // Each of the nine blocks follows the same pattern: overwrite the text of an
                // existing element, or else append a new element with that name to the current
                // section node.
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/server");
                {
                    if (node != null) { node.InnerText = server; }
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("server");
                        xmlNode.InnerText = server;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/database");
                {
                    if (node != null) node.InnerText = database;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("database");
                        xmlNode.InnerText = database;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/port");
                {
                    if (node != null) node.InnerText = port;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("port");
                        xmlNode.InnerText = port;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/id");
                {
                    if (node != null) node.InnerText = id;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("id");
                        xmlNode.InnerText = id;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/mysql/password");
                {
                    if (node != null) node.InnerText = password;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("password");
                        xmlNode.InnerText = password;
                        rootNode.AppendChild(xmlNode);
                    }
                }

                // rootNode is reassigned here, so the appends below go under ftp; moving any ftp
                // block above this line would put its element under mysql.
                rootNode = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp")
                    ?? xmlDocument.DocumentElement.AppendChild(xmlDocument.CreateElement("ftp"));

                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/server");
                {
                    if (node != null) node.InnerText = ftpServer;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("server");
                        xmlNode.InnerText = ftpServer;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/port");
                {
                    if (node != null) node.InnerText = ftpPort;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("port");
                        xmlNode.InnerText = ftpPort;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/user");
                {
                    if (node != null) node.InnerText = ftpUser;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("user");
                        xmlNode.InnerText = ftpUser;
                        rootNode.AppendChild(xmlNode);
                    }
                }
                node = xmlDocument.DocumentElement.SelectSingleNode("/config/ftp/password");
                {
                    if (node != null) node.InnerText = ftpPassword;
                    else
                    {
                        XmlElement xmlNode = xmlDocument.CreateElement("password");
                        xmlNode.InnerText = ftpPassword;
                        rootNode.AppendChild(xmlNode);
                    }
                }

                // Writes only after every element is set, so an exception in the middle leaves the
                // file on disk unchanged.
                xmlDocument.Save(configPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
