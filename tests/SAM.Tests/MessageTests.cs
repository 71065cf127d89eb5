/*
 * Checks two message screens and the list control they use. The first test seeds messages for this
 * PC, another PC and a withdrawn one. It then expects the list to show only this PC's valid
 * messages, newest first, and that reading one flips its icon and stores it as read. The second
 * test puts a file in the file-server folder and expects opening it from the read form to copy it
 * into the local Download folder. ObjectListViewTests checks display-order numbering, formatted
 * cells and button-cell clicks on a bare ObjectListView.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SAMLibrary;
using SamClientTray;
using Xunit;
using Message = SAMLibrary.Message;

namespace SAM.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// Inserts a message, takes the largest id as the new row's id, then links that id to the
        /// given PC as unread. Taking MAX(id) relies on ids growing and nothing else inserting at
        /// the same time.
        /// </summary>
        private static long AddMessage(char type, string msg, string created, string pcid, string valid = "Y")
        {
            Db.Exec("INSERT INTO message (type, msg, valid, create_date) VALUES (@p0, @p1, @p2, @p3)", type.ToString(), msg, valid, created);
            long id = Convert.ToInt64(Db.Scalar("SELECT MAX(id) FROM message"));
            Db.Exec("INSERT INTO pc_for_message (message_id, pcid, is_read) VALUES (@p0, @p1, 'N')", id, pcid);
            return id;
        }

        [Fact]
        public void MessagesOfThisPcNewestFirstAndReadingOneStoresIsRead()
        {
            TrayApp.Start();
            // Empties the three tables so the counts and order below depend only on the rows
            // seeded here.
            Db.Clear("message", "message_file", "pc_for_message");
            long older = AddMessage('P', "점검", "2026-01-02 10:00:00", TrayApp.PcId);
            // Two attachments on the older message are what put "2" in the last cell of its row.
            Db.Exec("INSERT INTO message_file (message_id, name) VALUES (@p0, 'a.txt'), (@p0, 'b.txt')", older);
            AddMessage('A', "공지", "2026-03-04 09:05:00", TrayApp.PcId);
            // The row for another PC and the row with valid 'N' must both be left out, which is
            // why only 2 rows are expected.
            AddMessage('A', "other pc", "2026-03-05 09:05:00", "pc-other");
            AddMessage('A', "withdrawn", "2026-03-06 09:05:00", TrayApp.PcId, "N");

            TrayApp.Run(() =>
            {
                var form = new MessageForm();
                form.Show();
                var list = TrayApp.Field<ObjectListView>(form, "MessageListView2");
                Assert.Equal(2, list.Items.Count);
                // The newest message comes first. The expected time "9:05:00" shows the form drops
                // the hour's leading zero, and the empty last cell means no attachments.
                Assert.Equal(new[] { "1", "2026-03-04 9:05:00", "전체", "공지", "" }, Texts(list.Items[0], 5));
                Assert.Equal(new[] { "2", "2026-01-02 10:00:00", "PC", "점검", "2" }, Texts(list.Items[1], 5));
                Assert.Equal(2, list.Items[1].ImageIndex); // unread mark

                // Selecting the row's model object, not the item, is what makes it the current
                // message for the toolbar button.
                list.SelectedObject = list.Items[1].Tag;
                // The handler is registered before the click so it is already in place when the
                // click opens the read form, and closing that form lets the test go on.
                TrayApp.WhenShown<ReadMessageForm>(f => f.Close());
                TrayApp.Field<ToolStripButton>(form, "MessageReadToolStripButton").PerformClick();
                // Image index 2 marks unread and 1 marks read, so the icon changes in the list
                // without a reload.
                Assert.Equal(1, list.Items[1].ImageIndex);
                form.Close();
            });
            // The stored flag is checked after Run returns, once the form has been closed.
            Assert.Equal("Y", Db.Scalar("SELECT is_read FROM pc_for_message WHERE message_id=@p0", older));
        }

        /// <summary>
        /// Copies the text of the first count sub-items. An item with fewer sub-items than count
        /// makes the indexer throw.
        /// </summary>
        private static string[] Texts(ListViewItem item, int count)
        {
            var texts = new string[count];
            for (int i = 0; i < count; i++) texts[i] = item.SubItems[i].Text;
            return texts;
        }

        [Fact]
        public void AMessageFileIsDownloadedFromTheFileServer()
        {
            TrayApp.Start();
            // The source file sits under the file root in message_file/samtest, and the expected
            // download is named after it.
            Directory.CreateDirectory(Path.Combine(TrayApp.Files, "message_file", "samtest"));
            File.WriteAllText(Path.Combine(TrayApp.Files, "message_file", "samtest", "안내.txt"), "attached");
            string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                Assembly.GetEntryAssembly().GetName().Name, "Download", "안내.txt");
            // The old download is removed first, so the file existing afterwards proves a new copy
            // was made.
            File.Delete(target);

            // The message is built in memory only, so this test needs no database rows.
            var message = new Message { Msg = "파일 첨부" };
            message.FileList.Add(new MessageFile { Name = "안내.txt" });
            TrayApp.Run(() =>
            {
                var form = new ReadMessageForm(message);
                form.Show();
                TrayApp.Field<ListBox>(form, "FileListBox").SelectedIndex = 0;
                TrayApp.Field<Button>(form, "OpenFileButton").PerformClick();
            });
            // The copy may finish after the click returns, so the check polls until the file
            // exists with the expected content.
            Assert.True(TrayApp.WaitFor(() => File.Exists(target) && File.ReadAllText(target) == "attached"));
            TrayApp.Run(() => TrayApp.Open<ReadMessageForm>()[0].Close());
        }
    }

    public class ObjectListViewTests
    {
        private class Row
        {
            public string Name { get; set; }
            public DateTime When { get; set; }
            public char Kind { get; set; }
        }

        [Fact]
        public void CellsNumberingAfterSortAndButtonClicks()
        {
            TrayApp.Start();
            TrayApp.Run(() =>
            {
                var form = new Form();
                var list = new ObjectListView { View = View.Details, Dock = DockStyle.Fill, UseCellFormatEvents = true };
                var no = new OLVColumn { Text = "No.", Width = 40 };
                var name = new OLVColumn { AspectName = "Name", Width = 80 };
                var when = new OLVColumn { AspectName = "When", AspectToStringFormat = "{0:yyyy-MM-dd}", Width = 80 };
                var kind = new OLVColumn { AspectName = "Kind", AspectToStringConverter = o => (char)o == 'A' ? "전체" : "?", AspectToStringFormat = "{0}!", Width = 80 };
                var button = new OLVColumn { AspectGetter = o => "보기", IsButton = true, Width = 80 };
                list.Columns.AddRange(new ColumnHeader[] { no, name, when, kind, button });
                // Column 0 is rewritten from DisplayIndex on every row format, so numbering
                // follows the sorted display order rather than the order of the objects.
                list.FormatRow += (s, e) => e.Item.SubItems[0].Text = (e.DisplayIndex + 1).ToString();
                var clicks = new ArrayList();
                list.ButtonClick += (s, e) => clicks.Add(e.ColumnIndex + ":" + ((Row)e.Model).Name);
                form.Controls.Add(list);
                form.Show();

                // Row "c" has no date, so its default DateTime formats as 0001-01-01. A descending
                // sort by name gives c, b, a.
                var rows = new ArrayList { new Row { Name = "b", When = new DateTime(2026, 5, 1), Kind = 'A' }, new Row { Name = "c", Kind = 'X' }, new Row { Name = "a", Kind = 'A' } };
                list.SetObjects(rows);
                list.Sort(name, SortOrder.Descending);
                Assert.Equal(new[] { "1", "c", "0001-01-01", "?", "보기" }, new[] { 0, 1, 2, 3, 4 }.Select(i => list.Items[0].SubItems[i].Text).ToArray());
                // Kind 'A' shows the converter's text with no "!" appended, so the converter wins
                // over AspectToStringFormat here.
                Assert.Equal(new[] { "2", "b", "2026-05-01", "전체" }, new[] { 0, 1, 2, 3 }.Select(i => list.Items[1].SubItems[i].Text).ToArray());
                Assert.Equal("3", list.Items[2].SubItems[0].Text);

                // Only the click on the button column of row 1 (model "b") is recorded. The click
                // on the plain Name column adds nothing, which gives the single "4:b".
                TrayApp.ClickCell(list, 1, 4);
                TrayApp.ClickCell(list, 1, 1);
                Assert.Equal(new[] { "4:b" }, clicks.Cast<string>().ToArray());
                form.Close();
            });
        }
    }
}
