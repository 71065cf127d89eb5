/*
 * Seeds two unread delete requests for this PC and opens the software removal window the way the
 * tray does for unread requests. It then removes both entries from the window's list and fires the
 * window's registry check timer by hand. One uninstall command creates a temporary marker file, so
 * its run can be observed. The other leaves a registry uninstall entry behind, so the test expects
 * only the first to be marked deleted while both are marked read.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Win32;
using SAMLibrary;
using SamClientTray;
using Xunit;

namespace SAM.Tests
{
    public class SoftwareRemoveTests
    {
        private static string AddRequest(string name, string uninstall)
        {
            var s = new PCSoftware { Pcid = TrayApp.PcId, Name = name, Manufacturer = "Maker", InstallPath = "", UninstallString = uninstall };
            // AddDB is expected to fill in s.Id, which the delete request row then refers to.
            s.AddDB(Db.Conn, Query.PCSOFTWARE_ADD);
            Db.Exec("INSERT INTO pcsoftware_delete (pcid, pcswid, is_read, is_delete, rdate) VALUES (@p0, @p1, 'N', 'N', NOW())", TrayApp.PcId, s.Id);
            return s.Id;
        }

        [Fact]
        public void RequestedSoftwareIsListedMarkedReadRemovedAndCheckedInTheRegistry()
        {
            TrayApp.Start();
            Db.Clear("pcsoftware", "pcsoftware_delete");
            // An uninstall string is a program and its arguments.
            string marker = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uninstalled-" + Guid.NewGuid());
            string removed = AddRequest("Old Tool", "/usr/bin/touch " + marker);
            string kept = AddRequest("Kept Tool", "/bin/true");
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\kepttool"))
            {
                key.SetValue("DisplayName", "Kept Tool");
                key.SetValue("UninstallString", "/bin/true");
            }

            // The start's way in: unread requests open the window.
            TrayApp.WhenShown<SoftwareRemoveForm2>(form =>
            {
                var list = TrayApp.Field<ObjectListView>(form, "SoftwareListView");
                Assert.Equal(2, list.Items.Count);
                // The items are copied first, because each removal shrinks the list being looped
                // over.
                foreach (var model in list.Items.Cast<ListViewItem>().Select(i => i.Tag).ToList())
                {
                    list.SelectedObject = model;
                    TrayApp.Field<Button>(form, "RemoveButton").PerformClick();
                }
                Assert.Equal(0, list.Items.Count);
                // Five minutes later the registry check runs.
                var timer = TrayApp.Field<Timer>(form, "checkTimer");
                // OnTick is invoked through reflection, so the check runs now instead of waiting
                // for the timer.
                typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
                form.Close();
            });
            // The handler above is registered before this call because this call opens the form;
            // the query passed selects the unread requests.
            TrayApp.Run(() => typeof(MyCustomApplicationContext).GetMethod("OpenSoftwareRemoveForm", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(TrayApp.Context, new object[] { Query.PCSOFTWARE_DELETE_SELECT_NOTREAD, true }));

            // The uninstall runs outside the test, so the marker file is polled for up to twenty
            // seconds.
            Assert.True(TrayApp.WaitFor(() => System.IO.File.Exists(marker)));
            Assert.Equal("Y", Db.Scalar("SELECT is_read FROM pcsoftware_delete WHERE pcswid=@p0", kept));
            Assert.Equal("Y", Db.Scalar("SELECT is_delete FROM pcsoftware_delete WHERE pcswid=@p0", removed));
            Assert.Equal("N", Db.Scalar("SELECT is_delete FROM pcsoftware_delete WHERE pcswid=@p0", kept));
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\kepttool");
        }
    }
}
