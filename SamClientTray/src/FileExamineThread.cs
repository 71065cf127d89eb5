/*
 * Runs one PC exam on a background thread, storing each found program as a PCSoftware row under
 * the exam's id and adding it to Globals.softwares. Examine walks the search list in order: the
 * registry marker reads the uninstall keys, the event-log marker copies installer entries, and any
 * other entry is a file pattern searched on every fixed drive. When all searches finish, both the
 * exam request and this PC's exam row are set to 'E'. The first exception stops the remaining
 * searches and sets both to 'F' with its message; rows already stored stay in the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// Runs a PC exam in a background thread: the registry's uninstall keys, the fixed drives' msi
    /// and exe files and the event log's installer entries, stored under the exam's id.
    /// </summary>
    public class FileExamineThread
    {
        private const string UNINSTALL_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        public static void StartSearchFileThread(SAMMessage message, ExamRequest examRequest, ArrayList searchFiles)
        {
            // The thread is kept in Globals.examThread; each call replaces the stored reference
            // with the new thread.
            Globals.examThread = new Thread(() => Examine(examRequest, searchFiles));
            // A background thread does not keep the process alive, so exiting the tray program
            // ends an unfinished exam.
            Globals.examThread.IsBackground = true;
            Globals.examThread.Start();
        }

        private static void Examine(ExamRequest examRequest, ArrayList searchFiles)
        {
            string connectionString = Globals.dbParameter.DBConnectionString();
            // This row links the exam request to this PC; its status is written at the end, by
            // exam request id.
            ExamRequestPC examRequestPC = new ExamRequestPC();
            examRequestPC.ExamRequestId = examRequest.Id;
            examRequestPC.PcId = Globals.myComputer.Id;
            try
            {
                foreach (string search in searchFiles)
                {
                    // Only the exact pattern "*.msi" is stored as type 'M'; every other pattern,
                    // such as "*.exe" or "*.MSI", is stored as 'E'.
                    if (search == "%SEARCH_REGISTRY%") SearchRegistry(examRequest.Id);
                    else if (search == "%SEARCH_EVENTLOG%") SearchEventLog();
                    else SearchFiles(examRequest.Id, search, search == "*.msi" ? 'M' : 'E');
                }

                examRequest.Status = 'E';
                examRequest.UpdateDB(connectionString, Query.EXAMREQUEST_UPDATE);
                examRequestPC.Status = 'E';
                examRequestPC.UpdateDBByExamRequestId(connectionString, Query.EXAMREQUESTPC_UPDATE_BYEXAMREQUESTID);
                // The logged count is that of the whole shared Globals.softwares list, which this
                // method does not clear.
                LogUtility.WriteToFile("PC검사 완료: " + Globals.softwares.Count);
            }
            catch (Exception ex)
            {
                LogUtility.WriteNewLineToFile();
                LogUtility.WriteToFile("PC검사 - Error Occurred: " + ex.Message);
                LogUtility.WriteToFile(ex.StackTrace);
                // A second try, so a failure while recording the error is only logged and no
                // exception escapes the thread's method.
                try
                {
                    examRequest.Status = 'F';
                    examRequest.UpdateErrorDB(connectionString, Query.EXAMREQUEST_ERR_UPDATE, ex.Message);
                    examRequestPC.Status = 'F';
                    examRequestPC.UpdateErrorDB(connectionString, Query.EXAMREQUESTPC_ERR_UPDATE_BYEXAMREQUESTID, ex.Message);
                }
                catch (Exception ex2)
                {
                    LogUtility.WriteToFile("PC검사 - Error recording the failure: " + ex2.Message);
                }
            }
        }

        /// <summary>
        /// The insert runs first: if it throws, the program is not added to the list and the
        /// exception reaches the caller.
        /// </summary>
        private static void AddSoftware(PCSoftware software)
        {
            software.AddDB(Globals.dbParameter.DBConnectionString(), Query.PCSOFTWARE_ADD);
            Globals.softwares.Add(software);
        }

        /// <summary>
        /// The uninstall keys of the current user, Wow6432Node, and the 64 and 32-bit views of the
        /// local machine; a program seen under more than one of them is stored once. Each key is
        /// opened only when its turn comes, since two views can be one key that disposing closes.
        /// </summary>
        private static void SearchRegistry(long examRequestId)
        {
            // The key joins name, version, install path and uninstall string. The same program
            // seen under Wow6432Node and under the 32-bit view yields the same key, so the second
            // sight is dropped.
            HashSet<string> seen = new HashSet<string>();
            Func<RegistryKey>[] hives = {
                () => Registry.CurrentUser.OpenSubKey(UNINSTALL_KEY, false),
                () => Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", false),
                () => RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(UNINSTALL_KEY, false),
                () => RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(UNINSTALL_KEY, false) };

            foreach (Func<RegistryKey> openHive in hives)
            {
                RegistryKey hive = openHive();
                // A hive without the uninstall key gives null and is skipped.
                if (hive == null) continue;
                using (hive)
                    foreach (string subkeyName in hive.GetSubKeyNames())
                        using (RegistryKey subkey = hive.OpenSubKey(subkeyName))
                        {
                            // Subkeys without a DisplayName are not stored.
                            if (subkey == null || subkey.GetValue("DisplayName") == null) continue;

                            PCSoftware software = new PCSoftware();
                            software.Pcid = Globals.myComputer.Id;
                            software.ExamRequestId = examRequestId;
                            software.Type = 'R';
                            software.Name = subkey.GetValue("DisplayName").ToString();
                            software.Manufacturer = subkey.GetValue("Publisher") == null ? "" : subkey.GetValue("Publisher").ToString();
                            software.Version = subkey.GetValue("DisplayVersion") == null ? "" : subkey.GetValue("DisplayVersion").ToString();
                            software.InstallPath = subkey.GetValue("InstallLocation") == null ? "" : subkey.GetValue("InstallLocation").ToString();
                            // A non-string value comes back as null and leaves InstallDate unset,
                            // as an empty string does.
                            string installDate = subkey.GetValue("InstallDate") as string;
                            // A compact yyyyMMdd value has a digit at index 4 and is rebuilt as
                            // yyyy-MM-dd before parsing; a value with a dash there is parsed as
                            // is. A value DateTime.Parse can't read throws and ends the exam
                            // through Examine's catch.
                            if (!string.IsNullOrEmpty(installDate))
                                software.InstallDate = installDate[4] != '-'
                                    ? DateTime.Parse(installDate.Substring(0, 4) + "-" + installDate.Substring(4, 2) + "-" + installDate.Substring(6, 2))
                                    : DateTime.Parse(installDate);
                            software.UninstallString = subkey.GetValue("UninstallString") == null ? "" : subkey.GetValue("UninstallString").ToString();

                            // HashSet.Add returns false for a key already seen, so only the first
                            // sight is stored.
                            if (seen.Add(software.Name + "|" + software.Version + "|" + software.InstallPath + "|" + software.UninstallString))
                                AddSoftware(software);
                        }
            }
        }

        /// <summary>
        /// Every file of the pattern on the fixed drives; folders that can't be read are skipped.
        /// </summary>
        private static void SearchFiles(long examRequestId, string pattern, char type)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Removable, network and not-ready drives are not searched.
                if (drive.DriveType != DriveType.Fixed || !drive.IsReady) continue;

                // An explicit stack gives a depth-first walk without recursion, so deep folder
                // trees can't overflow the call stack.
                Stack<string> folders = new Stack<string>();
                folders.Push(drive.RootDirectory.FullName);
                while (folders.Count > 0)
                {
                    string folder = folders.Pop();
                    // Each folder has its own try: a folder that denies access or fails to read is
                    // skipped along with its subfolders, while the other folders go on. Files of
                    // that folder already stored stay.
                    try
                    {
                        foreach (string path in Directory.GetFiles(folder, pattern))
                        {
                            PCSoftware software = new PCSoftware();
                            software.Pcid = Globals.myComputer.Id;
                            software.ExamRequestId = examRequestId;
                            software.Type = type;
                            software.ExeName = Path.GetFileName(path);
                            software.FindFileInfo(path);
                            AddSoftware(software);
                        }
                        // Subfolders that are reparse points, such as junctions, are not pushed,
                        // so a link back up the tree can't make the walk loop or count files
                        // twice.
                        foreach (string sub in Directory.GetDirectories(folder))
                            if ((new DirectoryInfo(sub).Attributes & FileAttributes.ReparsePoint) == 0)
                                folders.Push(sub);
                    }
                    catch (UnauthorizedAccessException) { }
                    catch (IOException) { }
                }
            }
        }

        /// <summary>
        /// The Application log's installer (MsiInstaller) entries not stored yet.
        /// </summary>
        private static void SearchEventLog()
        {
            string connectionString = Globals.dbParameter.DBConnectionString();
            using (EventLog log = new EventLog("Application"))
                foreach (EventLogEntry entry in log.Entries)
                {
                    // Only entries whose source is MsiInstaller are copied.
                    if (entry.Source != "MsiInstaller") continue;

                    SAMEventLog eventLog = new SAMEventLog();
                    eventLog.EventId = entry.InstanceId;
                    eventLog.EventDate = entry.TimeGenerated;
                    eventLog.Description = entry.Message;
                    // The product name is cut from the message: for "Product: X -- done" it takes
                    // the text after the nine characters of "Product: " up to " --", giving "X".
                    // Without " --" the rest of the message is taken; without "Product: " the
                    // whole message is taken.
                    int product = entry.Message.IndexOf("Product: ");
                    int end = product < 0 ? -1 : entry.Message.IndexOf(" --", product);
                    eventLog.Software = product < 0 ? entry.Message : (end < 0 ? entry.Message.Substring(product + 9) : entry.Message.Substring(product + 9, end - product - 9));
                    eventLog.EventUser = entry.UserName ?? "";
                    eventLog.PcId = Globals.myComputer.Id;
                    eventLog.EventName = entry.EntryType.ToString();
                    // A row is inserted only when ExistDB returns 0, so running the exam again
                    // does not store the same entry twice. These rows carry no exam id.
                    if (eventLog.ExistDB(connectionString, Query.EVENTLOG_EXIST) == 0)
                        eventLog.AddDB(connectionString, Query.EVENTLOG_ADD);
                }
        }
    }
}
