/*
 * Opens the PC use request window on the tray's window thread over seeded computer_policy rows,
 * then checks the listing, adds a request through its dialog and tries to delete the approved row
 * and the new one. Each dialog handler is registered before the click that opens it, because that
 * click blocks in the dialog's modal loop.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SAMLibrary;
using SamClientTray;
using Xunit;

namespace SAM.Tests
{
    public class PCUseRequestTests
    {
        [Fact]
        public void RequestsAreListedAddedAndOnlyPendingOnesDeleted()
        {
            TrayApp.Start();
            // Clearing first keeps rows left by other tests out of the counts asserted below.
            Db.Clear("computer_policy");
            Db.Exec("INSERT INTO computer_policy (pcid, use_date, from_time, to_time, request, response, status, request_date, response_date) VALUES " +
                "(@p0, '2026-05-01', '2026-05-01 18:00', '2026-05-01 20:00', '야근', '승인합니다', 'A', '2026-04-30 10:00', '2026-04-30 11:00'), " +
                "('pc-other', '2026-05-01', '2026-05-01 18:00', '2026-05-01 20:00', 'x', NULL, 'R', NOW(), NULL)", TrayApp.PcId);

            TrayApp.Run(() =>
            {
                var form = new PCUseRequestForm();
                form.Show();
                var list = TrayApp.Field<ObjectListView>(form, "ComputerPolicyRequestListView2");
                var approved = (ComputerPolicy)((ListViewItem)list.Items[0]).Tag;
                // Of the two seeded rows, only this PC's row is expected to be listed.
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("사용승인", list.Items[0].SubItems[4].Text);
                Assert.Equal("승인합니다", approved.Approve);
                Assert.Equal("", list.Items[0].SubItems[9].Text); // no reject date

                TrayApp.WhenShown<AddPCUseRequestForm>(f =>
                {
                    TrayApp.Field<TextBox>(f, "RequestTextBox").Text = "주말 근무";
                    TrayApp.Field<Button>(f, "OkButton").PerformClick();
                });
                TrayApp.Field<ToolStripButton>(form, "ComputerPolicyRequestToolStripButton").PerformClick();
                Assert.Equal(2, list.Items.Count);
                Assert.Equal("주말 근무", Db.Scalar("SELECT request FROM computer_policy WHERE status='R' AND pcid=@p0", TrayApp.PcId));

                string refusal = null;
                // Deleting the approved row is expected to be refused by a message box, whose
                // title and text the handler stores in refusal.
                list.SelectedObject = approved;
                TrayApp.CloseMessageBox(t => refusal = t);
                TrayApp.Field<ToolStripButton>(form, "ComputerPolicyDeleteToolStripButton").PerformClick();
                Assert.Contains("삭제할 수 없습니다", refusal);
                Assert.Equal(2, list.Items.Count);

                // Items[1] is the request just added, and deleting it is expected to go through
                // with no dialog.
                list.SelectedObject = list.Items[1].Tag;
                TrayApp.Field<ToolStripButton>(form, "ComputerPolicyDeleteToolStripButton").PerformClick();
                Assert.Equal(1, list.Items.Count);
                form.Close();
            });
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM computer_policy WHERE status='R' AND pcid=@p0", TrayApp.PcId)));
            // This count is over all PCs, and only the seeded approved row has status 'A'.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM computer_policy WHERE status='A'")));
        }
    }
}
