/*
 * Writes lines to a per-day text file in a Logs folder under the common application data folder,
 * inside a subfolder named after the entry assembly. Both methods build the same path and create
 * the folder if needed, then take a shared static writer lock and either create the file or append
 * to it. Exceptions while writing the file are caught and discarded, but creating the folder
 * happens before the try block and can still throw.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace SAMLibrary
{
    public class LogUtility
    {
        /// <summary>
        /// One static lock shared by both methods, so writes from threads of this process are
        /// serialized.
        /// </summary>
        private static ReaderWriterLock locker = new ReaderWriterLock();
        /// <summary>
        /// Writes an empty line, giving a blank separator line in the current day's file.
        /// </summary>
        public static void WriteNewLineToFile()
        {
            string appName = Assembly.GetEntryAssembly().GetName().Name;
            string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + appName + "\\Logs";
            if (Directory.Exists(dirPath) == false)
            {
                Directory.CreateDirectory(dirPath);
            }
            // The name follows the culture's short date format with '/' replaced by '_', so a date
            // shown as d/M/yyyy gives ServiceLog_d_M_yyyy.txt and a new file starts each day.
            string fileFullPath = dirPath + "\\ServiceLog_" + DateTime.Now.Date.ToShortDateString().Replace('/', '_') + ".txt";
            try
            {
                // int.MaxValue milliseconds makes the wait effectively unbounded.
                locker.AcquireWriterLock(int.MaxValue);
                if (!File.Exists(fileFullPath))
                {
                    // Create a file to write to.
                    using (StreamWriter sw = File.CreateText(fileFullPath))
                    {
                        sw.WriteLine("");
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(fileFullPath))
                    {
                        sw.WriteLine("");
                    }
                }
            }
            catch
            {

            }
            finally
            {
                locker.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Each line is prefixed with a timestamp in yyyy-MM-dd H:mm:ss form, the hour in 24-hour
        /// time without a leading zero, followed by ": " and the message.
        /// </summary>
        public static void WriteToFile(string Message)
        {
            string appName = Assembly.GetEntryAssembly().GetName().Name;
            string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + appName + "\\Logs";
            if (Directory.Exists(dirPath) == false)
            {
                Directory.CreateDirectory(dirPath);
            }
            string fileFullPath = dirPath + "\\ServiceLog_" + DateTime.Now.Date.ToShortDateString().Replace('/', '_') + ".txt";
            try
            {
                locker.AcquireWriterLock(int.MaxValue);
                if (!File.Exists(fileFullPath))
                {
                    // Create a file to write to.
                    using (StreamWriter sw = File.CreateText(fileFullPath))
                    {
                        sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd H:mm:ss") + ": " + Message);
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(fileFullPath))
                    {
                        sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd H:mm:ss") + ": " + Message);
                    }
                }
            }
            catch
            {

            }
            finally
            {
                locker.ReleaseWriterLock();
            }

        }
    }
    public static class LoggingExtensions
    {
        public static void WriteDebug(string text)
        {
        }
    }


}
