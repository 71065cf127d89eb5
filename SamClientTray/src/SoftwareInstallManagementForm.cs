/*
 * Lists this PC's install requests in an ObjectListView, with one column per field, reading them
 * once from the database when the form is built. Every header gets the same colours, and a
 * converter turns the status char into text. The first column gets a running number at row
 * formatting rather than a field. A failed read shows a message box and leaves the list empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// This PC's software install requests with their status, request and response.
    /// </summary>
    public class SoftwareInstallManagementForm : Form
    {
        private ObjectListView InstallListView;
        private OLVColumn IndexColumn;
        private OLVColumn ManufacturerColumn;
        private OLVColumn NameColumn;
        private OLVColumn VersionColumn;
        private OLVColumn StatusColumn;
        private OLVColumn RequestDateColumn;
        private OLVColumn RequestColumn;
        private OLVColumn ResponseColumn;

        public SoftwareInstallManagementForm()
        {
            InitializeComponent();

            foreach (OLVColumn column in InstallListView.Columns)
            {
                HeaderFormatStyle style = new HeaderFormatStyle();
                style.SetBackColor(Color.RoyalBlue);
                style.SetForeColor(Color.White);
                column.HeaderFormatStyle = style;
            }

            StatusColumn.AspectToStringConverter = delegate (object obj)
            {
                // The aspect is cast to char, so Status must hold a char; any code other than R, A
                // or J shows as blank.
                switch ((char)obj)
                {
                    case 'R': return "사용요청";
                    case 'A': return "사용승인";
                    case 'J': return "사용거절";
                    default: return "";
                }
            };

            try
            {
                ArrayList installs = new ArrayList();
                // This PC's id selects the rows, which come back through the ref list.
                SoftwareInstall.GetSoftwareInstallListByPCID(Globals.dbParameter.DBConnectionString(),
                    Query.SOFTWARE_INSTALL_SELECTALL_BYPCID_REQUESTTYPE, Globals.myComputer.Id, ref installs);
                InstallListView.SetObjects(installs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "소프트웨어 요청 관리", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            // DisplayIndex is zero-based, so the first shown row gets 1, and numbers follow
            // display order.
            e.Item.SubItems[0].Text = (e.DisplayIndex + 1).ToString();
        }

        private static OLVColumn Column(string text, string aspectName, int width, string format = null)
        {
            return new OLVColumn { Text = text, AspectName = aspectName, Width = width, AspectToStringFormat = format, HeaderTextAlign = HorizontalAlignment.Center };
        }

        private void InitializeComponent()
        {
            this.InstallListView = new BrightIdeasSoftware.ObjectListView();
            this.IndexColumn = Column("No.", "", 40);
            this.ManufacturerColumn = Column("제조사", "SoftwareManufacturer", 120);
            this.NameColumn = Column("제품명", "SoftwareName", 160);
            this.VersionColumn = Column("버전", "Version", 70);
            this.StatusColumn = Column("상태", "Status", 80);
            this.RequestDateColumn = Column("요청일", "RequestDate", 90, "{0:d}");
            this.RequestColumn = Column("요청 사유", "Request", 180);
            this.ResponseColumn = Column("응답", "Response", 180);
            this.SuspendLayout();
            // 
            // InstallListView
            // 
            this.InstallListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IndexColumn, this.ManufacturerColumn, this.NameColumn, this.VersionColumn,
            this.StatusColumn, this.RequestDateColumn, this.RequestColumn, this.ResponseColumn});
            this.InstallListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InstallListView.FullRowSelect = true;
            this.InstallListView.GridLines = true;
            this.InstallListView.Name = "InstallListView";
            this.InstallListView.UseCellFormatEvents = true;
            this.InstallListView.View = System.Windows.Forms.View.Details;
            this.InstallListView.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.ListView_FormatRow);
            // 
            // SoftwareInstallManagementForm
            // 
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.InstallListView);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.Name = "SoftwareInstallManagementForm";
            this.Text = "소프트웨어 요청 관리";
            this.ResumeLayout(false);
        }
    }
}
