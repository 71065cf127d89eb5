/*
 * Runs the software form against a seeded database and real files. The first test checks that each
 * product shows this PC's install status and that a request and a cancel both update the row and
 * the database. It also checks the licence and install button cells and the tab-separated export.
 * The second test writes uninstall entries to the registry and runs the PC exam with a loopback
 * socket server listening on the service port. It then checks the stored exam results, which
 * service hosts get marked, the refusal of a second exam while one runs, and the filtering on the
 * SAM tab. Both tests drive the form on TrayApp's UI thread inside Run and check files and
 * database rows afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AsyncClientServerLib.Message;
using AsyncClientServerLib.Server;
using BrightIdeasSoftware;
using Microsoft.Win32;
using SAMLibrary;
using SamClientTray;
using Xunit;

namespace SAM.Tests
{
    public class MySoftwareTests
    {
        /// <summary>
        /// Single throws unless exactly one listed product has the name, so a duplicate or missing
        /// row fails the test here.
        /// </summary>
        private static Software Find(ObjectListView list, string name)
        {
            return list.Items.Cast<ListViewItem>().Select(i => (Software)i.Tag).Single(s => s.Name == name);
        }

        [Fact]
        public void CompanySoftwareWithThisPcsStatusRequestCancelLicenceAndExport()
        {
            TrayApp.Start();
            Db.Clear("software", "software_mapping", "license", "software_install");
            var approved = LibraryTests.AddSoftware("Approved", DateTime.Today);
            var pending = LibraryTests.AddSoftware("Pending", DateTime.Today);
            LibraryTests.AddSoftware("Free", DateTime.Today);
            Db.Exec("INSERT INTO license (swid, file) VALUES (@p0, 'key.lic')", approved.Id);
            // Approved is approved for this PC and Pending is only requested. Another PC's newer
            // approved row for Pending must not count, so Pending still shows the request status.
            Db.Exec("INSERT INTO software_install (pcid, swid, type, request, response, status, request_date, response_date) VALUES " +
                "(@p0, @p1, 'R', 'need', 'ok', 'A', NOW(), NOW()), " +
                "(@p0, @p2, 'R', 'need', NULL, 'R', NOW(), NULL), " +
                "('pc-other', @p2, 'R', 'need', 'ok', 'A', NOW() + INTERVAL 1 DAY, NOW())", TrayApp.PcId, approved.Id, pending.Id);
            // A Guid in the file name keeps parallel or repeated runs from writing the same export
            // file.
            string export = Path.Combine(Path.GetTempPath(), "mysoftware-" + Guid.NewGuid() + ".xls");
            Directory.CreateDirectory(Path.Combine(TrayApp.Files, "install", "samtest"));
            File.WriteAllText(Path.Combine(TrayApp.Files, "install", "samtest", "Approved.msi"), "installer");
            string downloaded = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                Assembly.GetEntryAssembly().GetName().Name, "Download", "Approved.msi");
            File.Delete(downloaded);

            TrayApp.Run(() =>
            {
                var form = new MySoftware();
                form.Show();
                var list = TrayApp.Field<ObjectListView>(form, "SoftwareListView2");
                Assert.Equal(3, list.Items.Count);
                // Column 7 holds the status text. Free has no software_install row, so its status
                // is empty.
                var status = list.Items.Cast<ListViewItem>().ToDictionary(i => ((Software)i.Tag).Name, i => i.SubItems[7].Text);
                Assert.Equal("사용승인", status["Approved"]);
                Assert.Equal("사용요청", status["Pending"]);
                Assert.Equal("", status["Free"]);

                // request
                list.SelectedObject = Find(list, "Free");
                TrayApp.WhenShown<RequestInstallForm>(f =>
                {
                    TrayApp.Field<TextBox>(f, "RequestTextBox").Text = "업무용";
                    TrayApp.Field<Button>(f, "OkButton").PerformClick();
                });
                TrayApp.Field<ToolStripButton>(form, "SoftwareInstallRequestToolStripButton").PerformClick();
                // After the request dialog is confirmed, the row's Status becomes 'R' without
                // reloading the list.
                Assert.Equal('R', Find(list, "Free").Status);

                // cancel
                list.SelectedObject = Find(list, "Pending");
                TrayApp.Field<ToolStripButton>(form, "SoftwareInstallCencalToolStripButton").PerformClick();
                Assert.Equal(' ', Find(list, "Pending").Status);

                // the licence button of the approved one opens its licence files
                ArrayList shown = new ArrayList();
                TrayApp.WhenShown<ViewLicenseFileForm>(f =>
                {
                    shown.AddRange(TrayApp.Field<ListBox>(f, "LicenseListBox").Items);
                    f.Close();
                });
                // The row index is looked up by name because the list order is not fixed by the
                // test. Column 6 is the licence button cell.
                TrayApp.ClickCell(list, list.Items.Cast<ListViewItem>().ToList().FindIndex(i => ((Software)i.Tag).Name == "Approved"), 6);
                // Assert.Single fails unless exactly one licence file was listed, and returns it
                // for the file-name check.
                Assert.Equal("key.lic", ((License)Assert.Single(shown)).LicenseFile);

                // the install button of the approved one downloads its install file
                TrayApp.ClickCell(list, list.Items.Cast<ListViewItem>().ToList().FindIndex(i => ((Software)i.Tag).Name == "Approved"), 8);

                // ToExcel is private, so it is called through reflection with the list and the
                // target path.
                typeof(MySoftware).GetMethod("ToExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { list, export });
            });
            Assert.True(TrayApp.WaitFor(() => File.Exists(downloaded) && File.ReadAllText(downloaded) == "installer"));
            TrayApp.Run(() => TrayApp.Open<MySoftware>()[0].Close());
            Assert.Equal("업무용", Db.Scalar("SELECT request FROM software_install i, software s WHERE i.swid = s.id AND s.name = 'Free'"));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM software_install WHERE pcid=@p0 AND swid=@p1", TrayApp.PcId, pending.Id)));
            string[] lines = File.ReadAllLines(export);
            // Four lines means one header line plus one line per listed product. The tab checks
            // show the export is tab-separated text.
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("No.\t제조사", lines[0]);
            Assert.Contains(lines, l => l.Contains("\tApproved\t") && l.Contains("사용승인"));
        }

        [Fact]
        public void RegistryExamRecordsRowsStoresFindsTellsServicesAndFillsTheSamTab()
        {
            TrayApp.Start();
            Db.Clear("exam_request", "exam_request_pc", "server_service", "pcsoftware");
            Db.Exec("INSERT INTO server_service (ip, status, create_date, modify_date) VALUES ('127.0.0.1', 'N', NOW(), NOW()), ('127.0.0.2', 'N', NOW(), NOW()), ('sam-service', 'N', NOW(), NOW())");
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\examtool"))
            {
                key.SetValue("DisplayName", "Exam Tool");
                key.SetValue("Publisher", "Exam Maker");
                key.SetValue("DisplayVersion", "3.1");
                key.SetValue("InstallDate", "20260102");
            }
            // Creating a key under LocalMachine needs administrative rights, so this test only
            // passes in an elevated run. The entry has only a name and is expected as one row of
            // type 'R'.
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\machinetool"))
                key.SetValue("DisplayName", "Machine Tool");
            var received = new ArrayList();
            var service = new BasicSocketServer();
            // The event may run on a different thread from the one that reads received, so both
            // sides lock the list.
            service.ReceiveMessageEvent += (h, m) =>
            {
                byte[] buffer = m.GetBuffer();
                var packet = new DataPacket();
                packet.Deserialize(ref buffer);
                lock (received) received.Add(packet.NickName);
            };
            service.Init(new IPEndPoint(IPAddress.Loopback, Globals.serverInfo.ServerServicePort));
            service.StartUp();
            try
            {
                // The form is kept outside the lambda because later Run calls reuse the same open
                // form.
                MySoftware form = null;
                TrayApp.Run(() =>
                {
                    form = new MySoftware();
                    form.Show();
                    // Both handlers are set up before the click: one confirms the exam dialog and
                    // the other closes the message box that follows.
                    TrayApp.WhenShown<ExaminePCForm>(f => TrayApp.Field<Button>(f, "OkButton").PerformClick());
                    TrayApp.CloseMessageBox();
                    var exam = TrayApp.Field<ToolStripButton>(form, "SamExamToolStripButton");
                    Assert.Contains(exam, TrayApp.Field<ToolStrip>(form, "MySoftwareToolStrip").Items.Cast<ToolStripItem>());
                    exam.PerformClick();
                });
                // Join returns false after 30 seconds if the exam thread is still running, which
                // fails the test instead of hanging it.
                Assert.True(Globals.examThread.Join(30000));
                Assert.Equal("E", Db.Scalar("SELECT status FROM exam_request"));
                Assert.Equal("E", Db.Scalar("SELECT status FROM exam_request_pc WHERE pcid=@p0", TrayApp.PcId));
                Assert.Equal("Y", Db.Scalar("SELECT reg FROM exam_request"));
                Assert.Equal(new DateTime(2026, 1, 2), Db.Scalar("SELECT install_date FROM pcsoftware WHERE name='Exam Tool'"));
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM pcsoftware WHERE name='Machine Tool' AND type='R'")));
                Assert.True(TrayApp.WaitFor(() => { lock (received) return received.Contains("PCExamineStarted"); }));
                Assert.Equal("F", Db.Scalar("SELECT status FROM server_service WHERE ip='127.0.0.2'"));
                Assert.Equal("F", Db.Scalar("SELECT status FROM server_service WHERE ip='sam-service'")); // a name, not an address
                Assert.Equal("N", Db.Scalar("SELECT status FROM server_service WHERE ip='127.0.0.1'"));

                // A second exam is refused while one runs.
                var running = new Thread(() => Thread.Sleep(3000));
                running.Start();
                Globals.examThread = running;
                string refusal = null;
                TrayApp.Run(() =>
                {
                    TrayApp.CloseMessageBox(t => refusal = t);
                    form.ProceedPCExam(new ExamRequest { PcId = TrayApp.PcId }, new ArrayList());
                });
                Assert.Contains("진행 중", refusal);
                // The refused call must not add a second exam_request row.
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM exam_request")));

                // The SAM tab lists the finds of the last exam by type.
                TrayApp.Run(() =>
                {
                    TrayApp.Field<ToolStripButton>(form, "SAMToolStripButton").PerformClick();
                    var list = TrayApp.Field<ObjectListView>(form, "SAMSoftwareListView2");
                    var row = list.Items.Cast<ListViewItem>().Single(i => ((PCSoftware)i.Tag).Name == "Exam Tool");
                    Assert.Equal("Reg", row.SubItems[1].Text);
                    Assert.Equal("Exam Maker", row.SubItems[2].Text);
                    // Showing only exe finds hides the registry find, and no exe finds exist, so
                    // the list empties.
                    TrayApp.Field<CheckBox>(form, "regCheckBox").Checked = false;
                    TrayApp.Field<CheckBox>(form, "exeCheckBox").Checked = true;
                    TrayApp.Field<ToolStripButton>(form, "SamSearchToolStripButton").PerformClick();
                    Assert.Equal(0, list.Items.Count);
                    form.Close();
                });
            }
            finally
            {
                service.Shutdown();
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\examtool");
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\machinetool");
            }
        }
    }
}
