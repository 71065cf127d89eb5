/*
 * Tests SAMLibrary against a MySQL database and two local HTTP servers. Most facts start with
 * Db.Clear on the tables they touch and seed rows with Db.Exec. They then drive a library class's
 * add, update, list and delete methods with SQL constants from Query, and check the result by
 * reading it back through the class or through Db.Scalar. Several list methods fill an ArrayList
 * passed by ref, and some facts reuse one list across calls, so they also expect each call to
 * replace what the list held. The last two facts run SQL from both Query and SAMLibrary32.Query
 * directly, to check the two sets against the same schema.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using SAMLibrary;
using Xunit;

namespace SAM.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ServerInfoAddUpdateReadDelete()
        {
            Db.Clear("server_info");
            var info = new ServerInfo { TcpServerIp = "127.0.0.1", ClientTrayPort = 9100, ServerServicePort = 9200, Version = 'P', SamServerIp = "127.0.0.1", SamServerPort = 9300 };
            Assert.True(info.AddDB(Db.Conn, Query.SERVERINFO_ADD));
            // Only the tray port changes, so the read below can tell the update (9101) from the
            // insert (9100), and the service port 9200 must come back unchanged.
            info.ClientTrayPort = 9101;
            Assert.Equal(1, info.UpdateDB(Db.Conn, Query.SERVERINFO_UPDATE));

            var read = new ServerInfo();
            read.GetSetverInfo(Db.Conn, Query.SERVERINFO_GETINFO);
            Assert.Equal(9101, read.ClientTrayPort);
            Assert.Equal(9200, read.ServerServicePort);
            Assert.Equal('P', read.Version);
            // One affected row is expected, because this fact left exactly one server_info row
            // after clearing the table.
            Assert.Equal(1, read.DeleteDB(Db.Conn, Query.SERVERINFO_DELETE));
        }

        [Fact]
        public void ReportSettingsUpdateAndRead()
        {
            Db.Clear("reportsettings");
            // Without this row the update below would have nothing to change, since the fact
            // expects UpdateDB to change a row rather than insert one.
            Db.Exec("INSERT INTO reportsettings (pc_use_yn) VALUES ('Y')");
            var settings = new ReportSettings { PrintJob = 'N', EventLog = 'N' };
            settings.UpdateDB(Db.Conn, Query.REPORTSETTINGS_UPDATE);

            var read = new ReportSettings();
            read.GetReportSettingListDB(Db.Conn, Query.REPORTSETTINGS_LIST);
            Assert.Equal('N', read.PrintJob);
            Assert.Equal('N', read.EventLog);
            // UsbAccess is set neither on the object that was written nor in the inserted row, yet
            // 'Y' is expected back from the read.
            Assert.Equal('Y', read.UsbAccess);
        }

        [Fact]
        public void RenewalNoticeFindsSoftwareDueWithinNoticeDays()
        {
            Db.Clear("renewaldatenotice", "software");
            // The notice day is stored as the string "-30", and GetNoticeDay is expected to return
            // that same text.
            new RenewalDateNotice("-30").AddDB(Db.Conn, Query.RenewalDateNotice_ADDDB);
            var notice = new RenewalDateNotice();
            Assert.Equal("-30", notice.GetNoticeDay(Db.Conn, Query.RenewalDateNotice_SELECT));

            AddSoftware("Soon", DateTime.Today.AddDays(10));
            AddSoftware("Later", DateTime.Today.AddDays(90));
            // Worked case: with a 30-day notice, software renewing in 10 days is due and software
            // renewing in 90 days is not, so exactly one match is expected.
            Assert.Equal(1, notice.GetRenewalDateSoftwareExist(Db.Conn, Query.RenewalDate_SOFTWARE_CHECK_EXIST));
            var list = new ArrayList();
            RenewalDateNotice.GetRenewalDateSoftwareList(Db.Conn, Query.RenewalDate_SOFTWARE_LIST, notice.NoticeDay, ref list);
            var due = Assert.IsType<RenewalDateNotice>(Assert.Single(list));
            Assert.Equal("Soon", due.Name);
            // RenewDate is compared as a yyyy-MM-dd string, so the list is expected to carry only
            // the date part, with no time of day.
            Assert.Equal(DateTime.Today.AddDays(10).ToString("yyyy-MM-dd"), due.RenewDate);
        }

        [Fact]
        public void FilterdSoftwaresAddUpdateListDelete()
        {
            Db.Clear("filterd_softwares");
            var fs = new FilterdSoftwares("Acme", "Tool");
            fs.Add(Db.Conn, Query.FILTERDSOFTWARES_ADD);
            // Add must fill Id with the generated key, because Update and Delete below find the
            // row through it.
            Assert.True(fs.Id > 0);
            fs.Software = "Tool 2";
            Assert.Equal(1, fs.Update(Db.Conn, Query.FILTERDSOFTWARES_UPDATE));
            var list = new ArrayList();
            FilterdSoftwares.GetList(Db.Conn, Query.FILTERDSOFTWARES_GETLIST, ref list);
            Assert.Equal("Tool 2", ((FilterdSoftwares)Assert.Single(list)).Software);
            Assert.Equal(1, fs.Delete(Db.Conn, Query.FILTERDSOFTWARES_DELETE));
        }

        [Fact]
        public void ScreenCaptureFilesAndPcs()
        {
            Db.Clear("screen_capture", "screen_capture_pc", "computer");
            Db.Exec("INSERT INTO computer (id, name, dept_id, dept_name) VALUES ('pc1', 'PC-1', 3, 'Sales')");
            var file = new ScreenCaptureFile { PcId = "pc1", FileName = "a.png", FileDate = DateTime.Today, FileTime = DateTime.Now };
            // The two files differ only in date (today and ten days ago), so the report call below
            // can be checked for filtering by period.
            file.Add(Db.Conn, Query.SCREENCAPTURE_ADD);
            var old = new ScreenCaptureFile { PcId = "pc1", FileName = "old.png", FileDate = DateTime.Today.AddDays(-10), FileTime = DateTime.Now };
            old.Add(Db.Conn, Query.SCREENCAPTURE_ADD);

            var list = new ArrayList();
            ScreenCaptureFile.GetScreenCaptureList(Db.Conn, Query.SCREENCAPTURE_GETLIST, ref list);
            Assert.Equal(2, list.Count);
            // The same list is passed again, so Assert.Single only holds if this call replaces the
            // two rows from before instead of appending to them. The range from yesterday to today
            // keeps a.png and drops old.png.
            ScreenCaptureFile.GetScreenCaptureListForReport(Db.Conn, Query.SCREENCAPTURE_REPORT_GETLIST, DateTime.Today.AddDays(-1), DateTime.Today, ref list);
            var row = (ScreenCaptureFile)Assert.Single(list);
            Assert.Equal("a.png", row.FileName);
            // DeptName is never set on the file, so "Sales" can only come from the computer row
            // seeded for pc1.
            Assert.Equal("Sales", row.DeptName);

            var pc = new ScreenCapturePC { PcId = "pc1" };
            pc.Add(Db.Conn, Query.SCREENCAPTUREPC_ADD);
            ScreenCapturePC.GetScreenCapturePCList(Db.Conn, Query.SCREENCAPTUREPC_GETLIST, ref list);
            // PcName "PC-1" likewise comes from the computer table, looked up by the PcId the add
            // stored.
            Assert.Equal("PC-1", ((ScreenCapturePC)Assert.Single(list)).PcName);
            Assert.Equal(1, new ScreenCapturePC { PcId = "pc1" }.FindById(Db.Conn, Query.SCREENCAPTUREPC_FINDBYID));
        }

        [Fact]
        public void PCResourceAddListUpdateDelete()
        {
            Db.Clear("computer", "pc_use");
            var r = new PCResource { Pid = "E01", PcName = "DESK-1", Note = "" };
            r.AddDB(Db.Conn, Query.PCRESOURCE_ADD);
            // A second add with the same PcName is expected to leave one row, as the single list
            // entry below requires.
            r.AddDB(Db.Conn, Query.PCRESOURCE_ADD); // same name: not added twice
            var list = new ArrayList();
            PCResource.GetPCResourceListDB(Db.Conn, Query.PCRESOURCE_LIST, ref list);
            var row = (PCResource)Assert.Single(list);
            // Neither IP nor SamInstall is set on r, so both expected values have to come from the
            // add or the list query.
            Assert.Equal("127.0.0.1", row.IP);
            Assert.Equal("미설치", row.SamInstall);

            row.Place = "2F";
            // UpdateDB and DeleteDB find the row by the Cid read back from the list, not by the
            // object that was added.
            row.UpdateDB(Db.Conn, Query.PCRESOURCE_UPDATE, row.Cid);
            PCResource.GetPCResourceListDB(Db.Conn, Query.PCRESOURCE_LIST, ref list);
            Assert.Equal("2F", ((PCResource)list[0]).Place);
            Assert.Equal(1, PCResource.DeleteDB(Db.Conn, Query.PCRESOURCE_DELETE, row.Cid));
        }

        /// <summary>
        /// Every row gets the same manufacturer and version, so the distinct manufacturer list
        /// further down is expected to hold exactly "Maker".
        /// </summary>
        private static PCSoftware NewPCSoftware(string pcid, string name, char type, long exam = 1)
        {
            return new PCSoftware { Pcid = pcid, Name = name, Type = type, ExamRequestId = exam, Manufacturer = "Maker", Version = "1.0" };
        }

        [Fact]
        public void PCSoftwareAddLoadUpdateDelete()
        {
            Db.Clear("pcsoftware", "computer");
            Db.Exec("INSERT INTO computer (id, name) VALUES ('pc1', 'PC-1'), ('pc2', 'PC-2')");
            var reg = NewPCSoftware("pc1", "Editor", 'R');
            Assert.True(reg.AddDB(Db.Conn, Query.PCSOFTWARE_ADD));
            // AddDB is expected to give the object a 64-character lowercase hex Id, which the
            // update and delete below rely on.
            Assert.Matches("^[0-9a-f]{64}$", reg.Id);
            NewPCSoftware("pc1", "tool.exe", 'E').AddDB(Db.Conn, Query.PCSOFTWARE_ADD);
            NewPCSoftware("pc2", "Other", 'R').AddDB(Db.Conn, Query.PCSOFTWARE_ADD);

            var list = new ArrayList();
            // With only the first flag set, only pc1's 'R' row comes back. Setting the second flag
            // adds the 'E' row, making two. pc2's row never appears.
            PCSoftware.GetPCSoftwareListByPCID(Db.Conn, Query.PCSOFTWARE_SELECT_BYTYPE_BYPCID, "pc1", true, false, false, ref list);
            Assert.Equal("Editor", ((PCSoftware)Assert.Single(list)).Name);
            PCSoftware.GetPCSoftwareListByPCID(Db.Conn, Query.PCSOFTWARE_SELECT_BYTYPE_BYPCID, "pc1", true, true, false, ref list);
            Assert.Equal(2, list.Count);

            var computers = new ArrayList { new Computer { Id = "pc1" }, new Computer { Id = "pc2" } };
            var all = new ArrayList();
            // Across both computers all three rows are expected, and each carries PcName from the
            // computer table, such as "PC-2".
            PCSoftware.GetPCSoftwareList(Db.Conn, Query.PCSOFTWARE_DISTINCT_SOFTWARE_BYPCIDS, computers, all);
            Assert.Equal(3, all.Count);
            Assert.Contains(all.Cast<PCSoftware>(), s => s.PcName == "PC-2");

            var makers = new ArrayList();
            PCSoftware.FindManufacturerList(Db.Conn, Query.PCSOFTWARE_DISTINCTMANUFACTURER_ALLPC, ref makers);
            Assert.Equal(new[] { "Maker" }, makers.Cast<string>());

            reg.Version = "2.0";
            // Literal SQL is passed here, so UpdateDB must bind @version, @modify_date and @id
            // from the object.
            Assert.Equal(1, reg.UpdateDB(Db.Conn, "UPDATE pcsoftware SET version=@version, modify_date=@modify_date WHERE id=@id"));
            var byPc = new ArrayList();
            PCSoftware.GetDistinctPCSoftwareList(Db.Conn, Query.PCSOFTWARE_SELECT_DISCINCT_ALL, ref byPc);
            Assert.Contains(byPc.Cast<PCSoftware>(), s => s.Version == "2.0");
            Assert.Equal(1, reg.DeleteDB(Db.Conn, "DELETE FROM pcsoftware WHERE id=@id"));

            // The copy constructor is expected to carry ExeName across, so the exe column of the
            // new row holds "viewer.exe".
            var copy = new PCSoftware(new PCSoftware { Pcid = "pc1", Name = "Viewer", Type = 'E', ExeName = "viewer.exe" });
            copy.AddDB(Db.Conn, Query.PCSOFTWARE_ADD);
            Assert.Equal("viewer.exe", Db.Scalar("SELECT exe FROM pcsoftware WHERE id=@p0", copy.Id));
        }

        [Fact]
        public void PCSoftwareAddTidiesManufacturerAndTakesADuplicateIdAsDone()
        {
            Db.Clear("pcsoftware");
            var s = NewPCSoftware("pc1", "Editor", 'R');
            s.Manufacturer = "  acme,  corp. ";
            s.AddDB(Db.Conn, Query.PCSOFTWARE_ADD);
            // From "  acme,  corp. " the expected "Acme Corp" shows the text trimmed, the comma
            // and final dot dropped, one space between words and each word capitalised. This holds
            // both on the object and in the stored row.
            Assert.Equal("Acme Corp", s.Manufacturer);
            Assert.Equal("Acme Corp", Db.Scalar("SELECT manufacturer FROM pcsoftware"));

            // Adding the same object again reuses its Id. The call still returns true and the
            // table keeps one row, so a duplicate id counts as already done.
            Assert.True(s.AddDB(Db.Conn, Query.PCSOFTWARE_ADD));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM pcsoftware")));
            s.Pcid = null; // a failure other than a duplicate id is thrown
            // With Pcid null the insert fails for another reason, and that error is expected to
            // reach the caller as a MySqlException.
            Assert.Throws<MySqlException>(() => s.AddDB(Db.Conn, Query.PCSOFTWARE_ADD));
        }

        [Fact]
        public void PCSoftwareTypeFilterWithNoTypeChosenClearsTheList()
        {
            // The "stale" entry shows that the call empties the list it is given even when no type
            // is chosen.
            var list = new ArrayList { "stale" };
            // No query runs, so even a broken connection string is not touched.
            PCSoftware.GetPCSoftwareListByPCID("Server=none", "SELECT", "pc1", false, false, false, ref list);
            Assert.Empty(list);
        }

        [Fact]
        public void PCSoftwareFindFileInfoUsesTheFolderAndFallsBackToExeName()
        {
            var s = new PCSoftware { ExeName = "LibraryTests.cs" };
            string path = Path.GetFullPath("SAM.Tests.dll");
            s.FindFileInfo(path);
            // The dll's folder becomes InstallPath. Only a non-empty Name is required, so this
            // fact does not show whether the name comes from the file or from ExeName.
            Assert.Equal(Path.GetDirectoryName(path), s.InstallPath);
            Assert.False(string.IsNullOrEmpty(s.Name));
        }

        /// <summary>
        /// Writes one software row, together with its mapping names, in a single AddDB call.
        /// Callers pass the mappings as extra strings, and RenewDate sets when the software falls
        /// due.
        /// </summary>
        internal static Software AddSoftware(string name, DateTime renew, params string[] mappings)
        {
            var s = new Software { Name = name, Manufacturer = "Maker", Version = "1", RenewDate = renew, PurchaseNum = 5, InstallFile = name + ".msi" };
            foreach (var m in mappings) s.SoftwaremappingList.Add(m);
            s.AddDB(Db.Conn, Query.SOFTWARE_ADD, Query.SOFTWAREMAPPING_ADD);
            return s;
        }

        [Fact]
        public void SoftwareAddWithMappingsLicencesCountersDelete()
        {
            Db.Clear("software", "software_mapping", "license");
            var s = AddSoftware("Editor", DateTime.Today, "Editor 2020", "Editor Pro");
            Assert.Matches("^[0-9a-f]{64}$", s.Id);
            // The licence row is inserted by hand with swid set to the software's Id, which is how
            // LICENSE_SELECTBYSWID is expected to find it.
            Db.Exec("INSERT INTO license (swid, file, description) VALUES (@p0, 'key.txt', NULL)", s.Id);

            var list = new ArrayList();
            // One call takes three queries: software rows, then the licences and mappings of each
            // row by its id.
            Software.GetSoftwareListDB2(Db.Conn, Query.SOFTWARE_SELECTALL, Query.LICENSE_SELECTBYSWID, Query.SOFTWAREMAPPING_SELECTBYSWID, ref list);
            var read = (Software)Assert.Single(list);
            Assert.Equal(new[] { "Editor 2020", "Editor Pro" }, read.SoftwaremappingList.Cast<string>());
            var license = (License)Assert.Single(read.LicenseList);
            Assert.Equal("key.txt", license.LicenseFile);
            // LicenseExist is expected to hold this fixed text once a licence row exists for the
            // software.
            Assert.Equal("보기", read.LicenseExist);

            read.SoftwaremappingList.Clear();
            read.SoftwaremappingList.Add("Editor X");
            // The update goes through a delete of old mappings and an add of new ones, so two old
            // names plus one new name leave exactly one mapping row.
            read.UpdateDB(Db.Conn, Query.SOFTWARE_UPDATE, Query.SOFTWAREMAPPING_DELETE, Query.SOFTWAREMAPPING_ADD);
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM software_mapping")));

            read.InstallNum = 3;
            // UpdateNum is expected to write InstallNum alone, and GetSoftwareDB reads it back by
            // id as 3.
            Assert.Equal(1, read.UpdateNum(Db.Conn, Query.SOFTWARE_UPDATE_NUM));
            Assert.Equal(3, Software.GetSoftwareDB(Db.Conn, Query.SOFTWARE_SELECT_BYID, s.Id).InstallNum);
            Assert.Equal(1, read.DeleteLicenseDB(Db.Conn, Query.LICENSE_DELETEBYSWID));
            Assert.Equal(1, read.DeleteDB(Db.Conn, Query.SOFTWARE_DELETE));
        }

        [Fact]
        public void SoftwareAddRollsBackWhenAMappingInsertFails()
        {
            Db.Clear("software", "software_mapping");
            var s = new Software { Name = "Broken" };
            s.SoftwaremappingList.Add("ok");
            s.SoftwaremappingList.Add(null); // mappingname is NOT NULL
            Assert.ThrowsAny<Exception>(() => s.AddDB(Db.Conn, Query.SOFTWARE_ADD, Query.SOFTWAREMAPPING_ADD));
            // Zero rows in both tables means the software row and the "ok" mapping, written before
            // the null failed, were undone with it, so AddDB has to run as one transaction.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM software")));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM software_mapping")));
        }

        [Fact]
        public void InstallHistoryFiltersByNameAndSplitsApproveAndReject()
        {
            Db.Clear("software", "software_install", "computer");
            Db.Exec("INSERT INTO computer (id, name, ip) VALUES ('pc1', 'PC-1', '10.0.0.1'), ('pc2', 'PC-2', '10.0.0.2')");
            var a = AddSoftware("Alpha", DateTime.Today);
            var b = AddSoftware("Beta", DateTime.Today);
            // Four requests are seeded: pc1 approved 'A' for Alpha, pc2 rejected 'J' for Alpha,
            // and two 'R' rows for Beta on pc1, one today and one five days back.
            Db.Exec("INSERT INTO software_install (pcid, swid, type, request, response, status, request_date, response_date) VALUES " +
                "('pc1', @p0, 'R', 'need', 'ok', 'A', NOW(), NOW()), " +
                "('pc2', @p0, 'R', 'need', 'no', 'J', NOW(), NOW()), " +
                "('pc1', @p1, 'R', 'need', NULL, 'R', NOW(), NULL), " +
                "('pc1', @p1, 'R', 'old', NULL, 'R', NOW() - INTERVAL 5 DAY, NULL)", a.Id, b.Id);

            var list = new ArrayList();
            // Both bounds are now, yet the three rows stamped NOW() come back while the
            // five-day-old one does not. The range is therefore expected to cover the whole day,
            // and "All" with an empty name applies no PC or software filter.
            Software.GetInstallListDB(Db.Conn, Query.INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE, DateTime.Now, DateTime.Now, "All", "", ref list);
            Assert.Equal(3, list.Count);
            var approved = list.Cast<SoftwareInstall>().Single(i => i.Status == 'A');
            Assert.Equal("ok", approved.Approve);
            Assert.Equal(string.Empty, approved.Reject);
            // For an approved row the response moves to Approve, Reject stays empty, and
            // RejectDate holds this fixed 0001-01-01 01:01:01 value instead of a real date.
            Assert.Equal(new DateTime(1, 1, 1, 1, 1, 1), approved.RejectDate);
            var rejected = list.Cast<SoftwareInstall>().Single(i => i.Status == 'J');
            Assert.Equal("no", rejected.Reject);
            Assert.Equal(string.Empty, rejected.Approve);

            // The PC is matched by name ("PC-1") and the software by name ("Alpha"), which leaves
            // pc1's approved row, with the IP joined from computer.
            Software.GetInstallListDB(Db.Conn, Query.INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE, DateTime.Now, DateTime.Now, "PC-1", "Alpha", ref list);
            Assert.Equal("10.0.0.1", ((SoftwareInstall)Assert.Single(list)).ComputerIp);
            // Reaching six days back takes in the older Beta request as well, giving pc1's two
            // Beta rows.
            Software.GetInstallListDB(Db.Conn, Query.INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE, DateTime.Now.AddDays(-6), DateTime.Now, "PC-1", "Beta", ref list);
            Assert.Equal(2, list.Count);
        }

        [Fact]
        public void DownloadFromTheFileServerReturnsTheDecodedName()
        {
            // A fresh folder per run keeps files from an earlier run out of this test.
            string root = Path.Combine(Path.GetTempPath(), "samfiles-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(root, "install", "samtest"));
            File.WriteAllText(Path.Combine(root, "install", "samtest", "설치 파일.txt"), "payload");
            var server = new FileServer.FileServer(root, 18091);
            server.Start();
            try
            {
                string target = Path.Combine(root, "got.txt");
                // The file name is percent-escaped in the path, the query names the folder under
                // root, and the call is expected to return the name decoded.
                string url = "http://127.0.0.1:18091/" + "/sam/filetransfer/download/" + Uri.EscapeDataString("설치 파일.txt") + "?path=install/samtest";
                using (var client = new HttpClientDownloadWithProgress(null, url, target))
                    Assert.Equal("설치 파일.txt", client.StartDownload().Result);
                Assert.Equal("payload", File.ReadAllText(target));

                using (var missing = new HttpClientDownloadWithProgress(null, "http://127.0.0.1:18091/sam/filetransfer/download/none?path=x", target))
                    Assert.ThrowsAny<Exception>(() => missing.StartDownload().Wait());
            }
            finally { server.Stop(); }

            // A chunked answer with no Content-Length and no filename header: the file is still
            // written, the bar filled, and there is no name.
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18093/");
            listener.Start();
            listener.GetContextAsync().ContinueWith(t =>
            {
                // Sending chunked means the answer carries no Content-Length, so the download
                // cannot know the size in advance.
                t.Result.Response.SendChunked = true;
                byte[] body = System.Text.Encoding.UTF8.GetBytes(new string('x', 200000));
                t.Result.Response.OutputStream.Write(body, 0, body.Length);
                t.Result.Response.Close();
            });
            try
            {
                string target = Path.Combine(root, "chunked.txt");
                // A control made on this thread would tie the window thread's posts to it.
                TrayApp.Start();
                var bar = TrayApp.Run(() => new System.Windows.Forms.ProgressBar());
                using (var client = new HttpClientDownloadWithProgress(bar, "http://127.0.0.1:18093/any", target))
                    Assert.Null(System.Threading.Tasks.Task.Run(() => client.StartDownload()).Result);
                Assert.Equal(200000, new FileInfo(target).Length);
                // Even without a known length, the bar is expected to end full.
                Assert.Equal(bar.Maximum, bar.Value);
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void UploadToTheFileServerStoresTheFileUnderItsFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "samfiles-" + Guid.NewGuid());
            Directory.CreateDirectory(root);
            string source = Path.Combine(root, "보고서.txt");
            File.WriteAllText(source, "report");
            var server = new FileServer.FileServer(root, 18092);
            server.Start();
            try
            {
                // The folder argument "message_file/samtest" is expected to become a subfolder of
                // the server root, and the returned text must not be empty.
                using (var client = new HttpClientUploadWithProgress(null, "http://127.0.0.1:18092/sam/filetransfer/upload", source, "message_file/samtest"))
                    Assert.False(string.IsNullOrEmpty(client.StartUpload().Result));
                Assert.Equal("report", File.ReadAllText(Path.Combine(root, "message_file", "samtest", "보고서.txt")));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void LogUtilityAppendsToTheDaysFile()
        {
            // A unique marker lets the check find this write among whatever the log folder already
            // holds.
            string marker = "log-" + Guid.NewGuid();
            LogUtility.WriteToFile(marker);
            // The folder is CommonApplicationData, then the entry assembly's name, then Logs. Any
            // file there containing the marker passes, so which day's file it is does not matter.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                System.Reflection.Assembly.GetEntryAssembly().GetName().Name, "Logs");
            Assert.Contains(Directory.GetFiles(dir), f => File.ReadAllText(f).Contains(marker));
        }

        [Fact]
        public void SamSoftwareEqualityUsesNameAndDisplayName()
        {
            var a = new SamSoftware { SwName = "Editor", DisplayName = "Editor 1", SwCost = "10" };
            // SwCost differs (10 against 99) and the two are still equal, so cost takes no part in
            // equality.
            Assert.Equal(a, new SamSoftware { SwName = "Editor", DisplayName = "Editor 1", SwCost = "99" });
            // "Editor 1" and "editor 1" are expected to differ, so the DisplayName comparison is
            // case-sensitive.
            Assert.NotEqual(a, new SamSoftware { SwName = "Editor", DisplayName = "editor 1" });
            Assert.Equal(new SamSoftware(), new SamSoftware());
            // A missing DisplayName makes an otherwise matching SamSoftware unequal, while two
            // with neither field set are equal.
            Assert.NotEqual(a, new SamSoftware { SwName = "Editor" });
        }

        [Fact]
        public void SAMMessageTravelsAsJson()
        {
            var m = new SAMMessage { MessageName = "USBProtection", Level = 'W', Valid = false, Note = "메모", ObjectId = 7 };
            var back = JsonConvert.DeserializeObject<SAMMessage>(JsonConvert.SerializeObject(m));
            Assert.Equal("USBProtection", back.MessageName);
            Assert.Equal('W', back.Level);
            Assert.False(back.Valid);
            Assert.Equal("메모", back.Note);
            Assert.Equal(7, back.ObjectId);
            // Status is never set on m, yet 'N' is expected after the round trip.
            Assert.Equal('N', back.Status);
        }

        /// <summary>
        /// Reads the named static string field of the given Query type as SQL, binds namesAndValues
        /// as alternating name and value pairs, and returns every row. An odd count makes the loop
        /// read past the end of the array.
        /// </summary>
        private static System.Data.DataTable Select(Type query, string name, params object[] namesAndValues)
        {
            using (var conn = new MySqlConnection(Db.Conn))
            {
                var cmd = new MySqlCommand((string)query.GetField(name).GetValue(null), conn);
                for (int i = 0; i < namesAndValues.Length; i += 2) cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
                var table = new System.Data.DataTable();
                new MySqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// The suite's process counts and USB rules, in both Query classes, on tables of their own.
        /// </summary>
        [Fact]
        public void ProcessCountsAndUsbRulesOfADepartmentOrPc()
        {
            // These three tables are created here if absent, so the fact can run on a schema that
            // lacks them.
            Db.Exec("CREATE TABLE IF NOT EXISTS department (id BIGINT PRIMARY KEY, name VARCHAR(255))");
            Db.Exec("CREATE TABLE IF NOT EXISTS process (id BIGINT AUTO_INCREMENT PRIMARY KEY, pcid VARCHAR(64), manufacturer VARCHAR(255), " +
                "product_name VARCHAR(255), name VARCHAR(255), exe VARCHAR(255), create_date DATETIME)");
            Db.Exec("CREATE TABLE IF NOT EXISTS usb_protection (id BIGINT AUTO_INCREMENT PRIMARY KEY, dept_id BIGINT, pcid VARCHAR(64), " +
                "start_date DATETIME, valid CHAR(1), create_date DATETIME, note TEXT, type CHAR(1), level CHAR(1), end_date DATETIME, end_note TEXT)");
            Db.Clear("department", "process", "usb_protection", "computer");
            Db.Exec("INSERT INTO computer (id, name, dept_id) VALUES ('pc1', 'PC-1', 1), ('pc2', 'PC-2', 1)");
            Db.Exec("INSERT INTO department (id, name) VALUES (1, 'Sales')");
            // pc1 has two Editor process rows and pc2 has one, both in department 1, so the
            // department count is 3 and the pc1 count is 2.
            Db.Exec("INSERT INTO process (pcid, manufacturer, product_name, name, exe, create_date) VALUES " +
                "('pc1', 'Maker', 'Editor', 'editor', 'editor.exe', NOW()), ('pc1', 'Maker', 'Editor', 'editor', 'editor.exe', NOW()), " +
                "('pc2', 'Maker', 'Editor', 'editor', 'editor.exe', NOW())");
            // Four rules are seeded: 'A' with no department or PC, 'D' for department 1, and a 'P'
            // each for pc1 and pc2.
            Db.Exec("INSERT INTO usb_protection (dept_id, pcid, valid, type, level) VALUES " +
                "(NULL, NULL, 'Y', 'A', 'U'), (1, NULL, 'Y', 'D', 'U'), (1, 'pc1', 'Y', 'P', 'W'), (1, 'pc2', 'Y', 'P', 'W')");
            foreach (var query in new[] { typeof(Query), typeof(SAMLibrary32.Query) })
            {
                var byDept = Select(query, "SAMPROCESS_SELECT_DISTINCT_BYDEPT_WITHCOUNT", "@dept_id", 1, "@from_date", DateTime.Today, "@to_date", DateTime.Today.AddDays(1));
                Assert.Equal("Editor", byDept.Rows[0]["product_name"]);
                Assert.Equal(3L, Convert.ToInt64(byDept.Rows[0]["cnt"]));
                var byPc = Select(query, "SAMPROCESS_SELECT_DISTINCT_BYPC_WITHCOUNT", "@pcid", "pc1", "@from_date", DateTime.Today, "@to_date", DateTime.Today.AddDays(1));
                Assert.Equal(2L, Convert.ToInt64(byPc.Rows[0]["cnt"]));

                var rules = Select(query, "USBPROTECTION_SELECT_BYPC", "@dept_id", 1, "@pcid", "pc1");
                // For department 1 and pc1 the expected types are A, D and P, so pc2's 'P' rule is
                // left out. The types are sorted first, so row order does not matter.
                Assert.Equal(new[] { "A", "D", "P" }, rules.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["type"]).OrderBy(t => t));
            }
        }

        /// <summary>
        /// The SQL of both Query classes that the jobs use runs on the schema (inside a rolled
        /// back transaction, every parameter bound to NULL).
        /// </summary>
        [Fact]
        public void QuerySqlOfTheJobsRunsOnTheSchema()
        {
            string[] names = {
                "SERVERINFO_ADD", "SERVERINFO_UPDATE", "SERVERINFO_DELETE", "SERVERINFO_GETINFO", "COMPUTER_SELECT",
                "REPORTSETTINGS_LIST", "REPORTSETTINGS_UPDATE", "FILTERDSOFTWARES_GETLIST", "SCREENCAPTURE_GETLIST",
                "SCREENCAPTURE_REPORT_GETLIST", "SCREENCAPTUREPC_GETLIST", "PCSOFTWARE_ADD", "PCSOFTWARE_SELECTBYPCID",
                "PCSOFTWARE_SELECTBYMYSWID", "PCSOFTWARE_DELETE_SELECT_REQUEST", "PCSOFTWARE_DELETE_SELECT_NOTREAD",
                "PCSOFTWARE_SELECT_BYPEXAMREQUESTID", "SOFTWARE_SELECT_BYPCID", "SOFTWARE_ADD", "SOFTWARE_UPDATE",
                "LICENSE_SELECTBYSWID", "SOFTWARE_INSTALL_SELECTALL_BYPCID_REQUESTTYPE", "SOFTWARE_INSTALL_ADD",
                "SOFTWARE_INSTALL_DELETE_BYPCIDSWID_REQUESTTYPE", "INSTALL_SELECTBYPERIOD_ALL_REQUESTTYPE",
                "COMPUTER_POLICY_ADD", "COMPUTER_POLICY_SELECT_BYPCID", "COMPUTER_POLICY_DELETE", "MESSAGE_SELECT_BYPCID",
                "MESSAGEFILE_SELECTBYMESSAGEID", "PCFORMESSAGE_UPDATEISREAD", "EVENTLOG_EXIST", "EVENTLOG_ADD",
                "EXAMREQUEST_ADD", "EXAMREQUEST_UPDATE", "EXAMREQUESTPC_ADD", "EXAMREQUESTPC_UPDATE_BYEXAMREQUESTID",
                "SERVERSERVICE_GETLIST_ON", "SERVERSERVICE_UPDATE", "PCSOFTWAREDELETE_UPDATEREADBYPCSWID",
                "PCSOFTWAREDELETE_UPDATEISDELETEBYPCSWID" };
            // These names are looked up only in Query. For SAMLibrary32.Query the list adds
            // nothing.
            string[] onlyInFirst = { "EXAMREQUEST_ERR_UPDATE", "EXAMREQUESTPC_ERR_UPDATE_BYEXAMREQUESTID", "PCRESOURCE_LIST",
                "RenewalDate_SOFTWARE_LIST", "SOFTWAREMAPPING_ADD", "SOFTWAREMAPPING_SELECTBYSWID" };
            using (var conn = new MySqlConnection(Db.Conn))
            {
                conn.Open();
                foreach (var type in new[] { typeof(Query), typeof(SAMLibrary32.Query) })
                    foreach (var name in names.Concat(type == typeof(Query) ? onlyInFirst : new string[0]))
                    {
                        var field = type.GetField(name);
                        if (field == null && type != typeof(Query)) continue; // not in the second set
                        string sql = (string)field.GetValue(null);
                        // A transaction per statement means each rollback undoes only that
                        // statement, so inserts and updates leave no rows behind.
                        using (var tx = conn.BeginTransaction())
                        {
                            var cmd = new MySqlCommand(sql, conn, tx);
                            // Each distinct parameter in the SQL is bound once. @pcid and @id get
                            // "x" and every other parameter gets NULL.
                            foreach (var p in Regex.Matches(sql, "@\\w+").Cast<Match>().Select(m => m.Value).Distinct())
                                cmd.Parameters.AddWithValue(p, p == "@pcid" || p == "@id" ? (object)"x" : DBNull.Value);
                            try { cmd.ExecuteReader().Close(); }
                            catch (MySqlException e) when (e.Number == 1048) { } // NULL into a NOT NULL column: the columns exist
                            catch (MySqlException e) { throw new Exception(type.FullName + "." + name + ": " + e.Message, e); }
                            // The statement has already run, so its effects are discarded before
                            // the next query is tried.
                            tx.Rollback();
                        }
                    }
            }
        }
    }
}
