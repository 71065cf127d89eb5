/*
 * Shows the messages sent to this computer in a sortable, filterable list and lets the user open
 * one and mark it read. The constructor builds the designer controls, styles the headers, installs
 * the cell converters and then loads the data. Loading fetches the valid messages for this
 * computer's id, then runs one more query per message to attach its files, and gives the list to
 * the view sorted newest first. The read button opens the selected message in a dialog, then
 * stores is_read in pc_for_message and redraws that row. The refresh button reloads everything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SAMLibrary;
using BrightIdeasSoftware;
using Message = SAMLibrary.Message;

namespace SamClientTray
{
	/// <summary>
	/// The loaded messages live only inside the list view, so SelectedObject and RefreshObject work
	/// on the same Message instances that SetObjects received.
	/// </summary>
	public class MessageForm : System.Windows.Forms.Form
	{
        private BrightIdeasSoftware.ObjectListView MessageListView2;
        /// <summary>
        /// olvColumn1 is the "No." column with an empty aspect, and olvColumn4 shows the Msg
        /// aspect.
        /// </summary>
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn MessageListView_TypeColumn;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private System.Windows.Forms.ToolStrip MessageToolStrip;
        private System.Windows.Forms.ToolStripButton MessageSearchToolStripButton;
        private BrightIdeasSoftware.OLVColumn MessageListView_FileColumn;
        private System.Windows.Forms.ToolStripButton MessageReadToolStripButton;
        private BrightIdeasSoftware.OLVColumn MessageListView_DateColumn;
        private BrightIdeasSoftware.OLVColumn MessageListView_ReadCountColumn;
        /// <summary>
        /// Holds four circle icons at indices 0 to 3, and the read column's ImageGetter returns 1
        /// or 2.
        /// </summary>
        private System.Windows.Forms.ImageList ReadImageList;
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;

        public MessageForm()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // The headers and converters are set before the first load, so the initial SetObjects
            // already draws with them.
            SetupMessageListViewColumnHeader();
            SetupMessageListViewColumns();

            // Loading runs in the constructor, so a database error shows its message box before
            // the form appears.
            DisplayMessageListView();
        }

        private void SetupMessageListViewColumnHeader()
        {
            // All six columns are in Columns as well as AllColumns, so each header gets the blue
            // style.
            foreach (OLVColumn column in this.MessageListView2.Columns)
            {
                // Each column gets its own style object.
                HeaderFormatStyle headerFormatStyle = new HeaderFormatStyle();
                headerFormatStyle.SetBackColor(System.Drawing.Color.RoyalBlue);
                headerFormatStyle.SetForeColor(System.Drawing.Color.White);
                column.HeaderFormatStyle = headerFormatStyle;
            }
        }

        private void SetupMessageListViewColumns()
        {
            this.MessageListView_TypeColumn.AspectToStringConverter = delegate (object obj)
            {
                // The Type aspect must be a char, or this cast throws. Any code other than A, D or
                // P shows a blank cell.
                char type = (char)obj;
                string type_name = string.Empty;

                switch (type)
                {
                    case 'A': type_name = "전체"; break;
                    case 'D': type_name = "부서"; break;
                    case 'P': type_name = "PC"; break;
                    default: type_name = ""; break;
                }

                return type_name;
            };

            // The FileList aspect must be an ArrayList. The loader sets it for each message it
            // reaches.
            this.MessageListView_FileColumn.AspectToStringConverter = delegate (object obj)
            {
                ArrayList arrayList = (ArrayList)obj;
                string file_count = string.Empty;
                // A message with no files shows a blank cell rather than "0". Three attachments
                // show "3".
                if (arrayList.Count > 0) file_count = arrayList.Count.ToString();

                return file_count;
            };

            // The column has no aspect name, so its cell shows only this icon. An unread message
            // returns 2 and draws red_circle.png.
            this.MessageListView_ReadCountColumn.ImageGetter = delegate (object rowObject)
            {
                int imageIndex = 1;
                Message message = (Message)rowObject;

                // The indices point into ReadImageList: 1 is green_circle.png (read) and 2 is
                // red_circle.png (unread). Reordering that image list changes the icons.
                if (message.IsRead)
                    imageIndex = 1;
                else
                    imageIndex = 2;

                return imageIndex;
            };
        }

        private void DisplayMessageListView()
        {
            ArrayList messageList = new ArrayList();

            try
            {
                // The call fills messageList through ref. The SQL keeps only rows with valid = 'Y'
                // that are joined to this computer's pcid in pc_for_message, and it also receives
                // the department id.
                Message.GetMessageListByPC(Globals.dbParameter.DBConnectionString(),
                    "SELECT m.type type, m.read_count read_count, m.create_date create_date, m.id id, c.dept_id dept_id, p.pcid pcid, m.msg msg, m.valid valid, c.name pc_name, c.dept_name dept_name, p.is_read is_read FROM message m, pc_for_message p, computer c WHERE p.message_id = m.id AND c.id = p.pcid AND valid = 'Y' AND p.pcid=@pcid",
                    Globals.myComputer.DeptId, Globals.myComputer.Id, ref messageList);

                foreach (Message message in messageList)
                {
                    // Each message costs one more database round trip, so 20 messages mean 21
                    // queries in all. Copying into a new ArrayList gives each message its own
                    // list.
                    ArrayList fileList = new ArrayList();
                    MessageFile.GetFileList(Globals.dbParameter.DBConnectionString(),
                        "SELECT id, message_id, name FROM message_file WHERE message_id=@message_id ORDER BY id",
                        message.Id, ref fileList);
                    message.FileList = new ArrayList(fileList);
                }
            }
            catch (Exception ex)
            {
                // On failure the list below is still replaced with whatever loaded before the
                // exception, which may be partial or empty.
                System.Windows.Forms.MessageBox.Show(ex.Message, "메시지 보기", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // BeginUpdate and EndUpdate hold off repainting while the rows are replaced and
            // sorted, so the unsorted list never flashes on screen.
            this.MessageListView2.BeginUpdate();
            this.MessageListView2.SetObjects(messageList);
            // The sort runs after SetObjects, so every refresh puts the newest message first.
            this.MessageListView2.Sort(this.MessageListView_DateColumn, SortOrder.Descending);
            this.MessageListView2.EndUpdate();
        }

        private void MessageSearchToolStripButton_Click(object sender, EventArgs e)
        {
            DisplayMessageListView();
        }

        private void MessageReadToolStripButton_Click(object sender, EventArgs e)
        {
            // With no row selected, the user sees an error and nothing is changed or stored.
            if (this.MessageListView2.SelectedObject == null)
            {
                MessageBox.Show("메시지를 선택하세요", "메시지 보기", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Message message = (Message)this.MessageListView2.SelectedObject;
            // The row is marked read in memory before the dialog opens. If the database update
            // below fails, the row still shows as read until the next refresh reloads is_read.
            message.IsRead = true;

            ReadMessageForm readMessageForm = new ReadMessageForm(message);
            readMessageForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            readMessageForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // by hand.
            readMessageForm.Dispose();

            // This runs only after the dialog closes, so the read flag is stored after the user
            // has viewed the message.
            PCForMessage pcForMessage = new PCForMessage();
            // The stored row is found by the pair of this computer's id and the message id, the
            // same key the load query joins on.
            pcForMessage.PcId = Globals.myComputer.Id;
            pcForMessage.MessageId = message.Id;
            pcForMessage.IsRead = true;
            try
            {
                pcForMessage.UpdateIsRead(Globals.dbParameter.DBConnectionString(),
                    "UPDATE pc_for_message SET is_read=@is_read WHERE message_id=@message_id AND pcid=@pcid");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "메시지 읽기", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This redraws the row so its icon reflects the new read state.
            this.MessageListView2.RefreshObject(message);
        }

        #region ListView Format event handler

        private void ListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            // The "No." column has no aspect, so its text comes only from here. Numbering uses the
            // displayed position, so it stays 1, 2, 3… after sorting or filtering.
            e.Item.SubItems[0].Text = (e.DisplayIndex + 1).ToString();
        }

        #endregion

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns ReadImageList, which was created with this container, so disposing
            // it frees the icons.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.MessageListView2 = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.MessageListView_DateColumn = new BrightIdeasSoftware.OLVColumn();
            this.MessageListView_TypeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.MessageListView_FileColumn = new BrightIdeasSoftware.OLVColumn();
            this.MessageListView_ReadCountColumn = new BrightIdeasSoftware.OLVColumn();
            this.ReadImageList = new System.Windows.Forms.ImageList(this.components);
            this.MessageToolStrip = new System.Windows.Forms.ToolStrip();
            this.MessageReadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.MessageSearchToolStripButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.MessageListView2)).BeginInit();
            this.MessageToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageListView2
            // 
            this.MessageListView2.AllColumns.Add(this.olvColumn1);
            this.MessageListView2.AllColumns.Add(this.MessageListView_DateColumn);
            this.MessageListView2.AllColumns.Add(this.MessageListView_TypeColumn);
            this.MessageListView2.AllColumns.Add(this.olvColumn4);
            this.MessageListView2.AllColumns.Add(this.MessageListView_FileColumn);
            this.MessageListView2.AllColumns.Add(this.MessageListView_ReadCountColumn);
            this.MessageListView2.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.MessageListView2.CellEditUseWholeCell = false;
            this.MessageListView2.CellPadding = new System.Drawing.Rectangle(3, 3, 3, 3);
            this.MessageListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.MessageListView_DateColumn,
            this.MessageListView_TypeColumn,
            this.olvColumn4,
            this.MessageListView_FileColumn,
            this.MessageListView_ReadCountColumn});
            this.MessageListView2.Cursor = System.Windows.Forms.Cursors.Default;
            this.MessageListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageListView2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MessageListView2.FullRowSelect = true;
            this.MessageListView2.GridLines = true;
            this.MessageListView2.HeaderMinimumHeight = 28;
            this.MessageListView2.HeaderWordWrap = true;
            this.MessageListView2.HideSelection = false;
            this.MessageListView2.IncludeColumnHeadersInCopy = true;
            this.MessageListView2.Location = new System.Drawing.Point(0, 67);
            this.MessageListView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MessageListView2.Name = "MessageListView2";
            this.MessageListView2.RowHeight = 28;
            this.MessageListView2.SelectColumnsOnRightClick = false;
            this.MessageListView2.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.MessageListView2.SelectedBackColor = System.Drawing.Color.LightSkyBlue;
            this.MessageListView2.ShowGroups = false;
            this.MessageListView2.ShowHeaderInAllViews = false;
            this.MessageListView2.Size = new System.Drawing.Size(884, 494);
            this.MessageListView2.SmallImageList = this.ReadImageList;
            this.MessageListView2.SortGroupItemsByPrimaryColumn = false;
            this.MessageListView2.TabIndex = 12;
            this.MessageListView2.UseAlternatingBackColors = true;
            this.MessageListView2.UseCellFormatEvents = true;
            this.MessageListView2.UseCompatibleStateImageBehavior = false;
            this.MessageListView2.UseFilterIndicator = true;
            this.MessageListView2.UseFiltering = true;
            this.MessageListView2.View = System.Windows.Forms.View.Details;
            this.MessageListView2.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.ListView_FormatRow);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Text = "No.";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MessageListView_DateColumn
            // 
            this.MessageListView_DateColumn.AspectName = "CreateDate";
            this.MessageListView_DateColumn.AspectToStringFormat = "{0:yyyy-MM-dd H:mm:ss}";
            this.MessageListView_DateColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.MessageListView_DateColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_DateColumn.Text = "날짜";
            this.MessageListView_DateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_DateColumn.Width = 120;
            // 
            // MessageListView_TypeColumn
            // 
            this.MessageListView_TypeColumn.AspectName = "Type";
            this.MessageListView_TypeColumn.AspectToStringFormat = "";
            this.MessageListView_TypeColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.MessageListView_TypeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_TypeColumn.Text = "구분";
            this.MessageListView_TypeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_TypeColumn.Width = 100;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "Msg";
            this.olvColumn4.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn4.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn4.Text = "메시지";
            this.olvColumn4.Width = 460;
            // 
            // MessageListView_FileColumn
            // 
            this.MessageListView_FileColumn.AspectName = "FileList";
            this.MessageListView_FileColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.MessageListView_FileColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_FileColumn.Text = "파일";
            this.MessageListView_FileColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MessageListView_ReadCountColumn
            // 
            this.MessageListView_ReadCountColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.MessageListView_ReadCountColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_ReadCountColumn.Text = "조회 여부";
            this.MessageListView_ReadCountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MessageListView_ReadCountColumn.Width = 80;
            // 
            // ReadImageList
            // 
            this.ReadImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ReadImageList.ImageStream")));
            this.ReadImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ReadImageList.Images.SetKeyName(0, "blue_circle.png");
            this.ReadImageList.Images.SetKeyName(1, "green_circle.png");
            this.ReadImageList.Images.SetKeyName(2, "red_circle.png");
            this.ReadImageList.Images.SetKeyName(3, "yellow_circle.png");
            // 
            // MessageToolStrip
            // 
            this.MessageToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MessageToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MessageToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageReadToolStripButton,
            this.MessageSearchToolStripButton});
            this.MessageToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MessageToolStrip.Name = "MessageToolStrip";
            this.MessageToolStrip.Size = new System.Drawing.Size(884, 67);
            this.MessageToolStrip.TabIndex = 11;
            this.MessageToolStrip.Text = "toolStrip1";
            // 
            // MessageReadToolStripButton
            // 
            this.MessageReadToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MessageReadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MessageReadToolStripButton.Image = global::SamClientTray.Properties.Resources.메세지보기;
            this.MessageReadToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MessageReadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MessageReadToolStripButton.Margin = new System.Windows.Forms.Padding(8, 1, 8, 2);
            this.MessageReadToolStripButton.Name = "MessageReadToolStripButton";
            this.MessageReadToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.MessageReadToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.MessageReadToolStripButton.Click += new System.EventHandler(this.MessageReadToolStripButton_Click);
            // 
            // MessageSearchToolStripButton
            // 
            this.MessageSearchToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MessageSearchToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MessageSearchToolStripButton.Image = global::SamClientTray.Properties.Resources.버튼_새로고침;
            this.MessageSearchToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MessageSearchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MessageSearchToolStripButton.Margin = new System.Windows.Forms.Padding(8, 1, 8, 2);
            this.MessageSearchToolStripButton.Name = "MessageSearchToolStripButton";
            this.MessageSearchToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.MessageSearchToolStripButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.MessageSearchToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.MessageSearchToolStripButton.Click += new System.EventHandler(this.MessageSearchToolStripButton_Click);
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.MessageListView2);
            this.Controls.Add(this.MessageToolStrip);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MessageForm";
            this.Text = "메시지 보기";
            ((System.ComponentModel.ISupportInitialize)(this.MessageListView2)).EndInit();
            this.MessageToolStrip.ResumeLayout(false);
            this.MessageToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
