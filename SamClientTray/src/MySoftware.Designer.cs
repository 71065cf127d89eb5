using BrightIdeasSoftware;

namespace SamClientTray
{
    partial class MySoftware
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MySoftware));
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.SoftwareToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SAMToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SoftwarePanel = new System.Windows.Forms.Panel();
            this.DownloadPanel = new System.Windows.Forms.Panel();
            this.SoftwareListView2 = new BrightIdeasSoftware.ObjectListView();
            this.SoftwareListView_IndexColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn8 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn9 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn10 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn11 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SoftwareListView_LicenseColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SoftwareListView_StatusColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SoftwareListView_InstallColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SoftwareListView_RemoveColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn15 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn17 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SoftwareListView_SNColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn23 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SoftwareToolStrip = new System.Windows.Forms.ToolStrip();
            this.SoftwareRequestManagementToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SoftwareInstallToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SoftwareInstallCencalToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SoftwareInstallRequestToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SoftwareExcelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SoftwareSearchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SoftwareListViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.SAMPanel = new System.Windows.Forms.Panel();
            this.MySoftwareToolStrip = new System.Windows.Forms.ToolStrip();
            this.SAMExcelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SamExamToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SamSearchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SAMSoftwareListView2 = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.SAMSoftwareListView_TypeColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn2 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn3 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn6 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn4 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn5 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn14 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn7 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.OptionPanel = new System.Windows.Forms.Panel();
            this.ExcelSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.DownloadTimer = new System.Windows.Forms.Timer(this.components);
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.MainToolStrip.SuspendLayout();
            this.MainStatusStrip.SuspendLayout();
            this.SoftwarePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareListView2)).BeginInit();
            this.SoftwareToolStrip.SuspendLayout();
            this.SAMPanel.SuspendLayout();
            this.MySoftwareToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SAMSoftwareListView2)).BeginInit();
            this.SuspendLayout();
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.AutoSize = false;
            this.MainToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(155)))), ((int)(((byte)(223)))));
            this.MainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MainToolStrip.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SoftwareToolStripButton,
            this.SAMToolStripButton,
            this.ExitToolStripButton});
            this.MainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.MainToolStrip.Size = new System.Drawing.Size(1008, 68);
            this.MainToolStrip.TabIndex = 0;
            this.MainToolStrip.Text = "MainToolStrip";
            // 
            // SoftwareToolStripButton
            // 
            this.SoftwareToolStripButton.AutoSize = false;
            this.SoftwareToolStripButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.SoftwareToolStripButton.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SoftwareToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.SoftwareToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareToolStripButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.SoftwareToolStripButton.Name = "SoftwareToolStripButton";
            this.SoftwareToolStripButton.Size = new System.Drawing.Size(140, 60);
            this.SoftwareToolStripButton.Text = "소프트웨어";
            this.SoftwareToolStripButton.Click += new System.EventHandler(this.MySWToolStripButton_Click);
            // 
            // SAMToolStripButton
            // 
            this.SAMToolStripButton.AutoSize = false;
            this.SAMToolStripButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(178)))), ((int)(((byte)(232)))));
            this.SAMToolStripButton.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SAMToolStripButton.ForeColor = System.Drawing.Color.White;
            this.SAMToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SAMToolStripButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.SAMToolStripButton.Name = "SAMToolStripButton";
            this.SAMToolStripButton.Size = new System.Drawing.Size(140, 60);
            this.SAMToolStripButton.Text = "내 컴퓨터";
            this.SAMToolStripButton.Click += new System.EventHandler(this.SAMToolStripButton_Click);
            // 
            // ExitToolStripButton
            // 
            this.ExitToolStripButton.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ExitToolStripButton.AutoSize = false;
            this.ExitToolStripButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(178)))), ((int)(((byte)(232)))));
            this.ExitToolStripButton.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ExitToolStripButton.ForeColor = System.Drawing.Color.White;
            this.ExitToolStripButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ExitToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitToolStripButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ExitToolStripButton.Name = "ExitToolStripButton";
            this.ExitToolStripButton.Size = new System.Drawing.Size(140, 60);
            this.ExitToolStripButton.Text = "Exit";
            this.ExitToolStripButton.Click += new System.EventHandler(this.ExitToolStripButton_Click);
            // 
            // MainStatusStrip
            // 
            this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.MainStatusStrip.Location = new System.Drawing.Point(0, 661);
            this.MainStatusStrip.Name = "MainStatusStrip";
            this.MainStatusStrip.Size = new System.Drawing.Size(1008, 22);
            this.MainStatusStrip.TabIndex = 1;
            this.MainStatusStrip.Text = "MainStatusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(487, 17);
            this.toolStripStatusLabel1.Text = "Example Soft Co., Ltd. (예제소프트) Tel: (00)0000-0000 Email: support@examplesoft.example ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(506, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "CopyRight Example Soft Co., Ltd. All Right Reserved";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SoftwarePanel
            // 
            this.SoftwarePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SoftwarePanel.Controls.Add(this.DownloadPanel);
            this.SoftwarePanel.Controls.Add(this.SoftwareListView2);
            this.SoftwarePanel.Controls.Add(this.SoftwareToolStrip);
            this.SoftwarePanel.Location = new System.Drawing.Point(0, 62);
            this.SoftwarePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SoftwarePanel.Name = "SoftwarePanel";
            this.SoftwarePanel.Size = new System.Drawing.Size(1008, 600);
            this.SoftwarePanel.TabIndex = 2;
            // 
            // DownloadPanel
            // 
            this.DownloadPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DownloadPanel.Location = new System.Drawing.Point(419, 241);
            this.DownloadPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DownloadPanel.Name = "DownloadPanel";
            this.DownloadPanel.Size = new System.Drawing.Size(236, 142);
            this.DownloadPanel.TabIndex = 66;
            // 
            // SoftwareListView2
            // 
            this.SoftwareListView2.AllColumns.Add(this.SoftwareListView_IndexColumn);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn8);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn9);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn10);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn11);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn17);
            this.SoftwareListView2.AllColumns.Add(this.SoftwareListView_LicenseColumn);
            this.SoftwareListView2.AllColumns.Add(this.SoftwareListView_StatusColumn);
            this.SoftwareListView2.AllColumns.Add(this.SoftwareListView_InstallColumn);
            this.SoftwareListView2.AllColumns.Add(this.SoftwareListView_RemoveColumn);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn15);
            this.SoftwareListView2.AllColumns.Add(this.SoftwareListView_SNColumn);
            this.SoftwareListView2.AllColumns.Add(this.olvColumn23);
            this.SoftwareListView2.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.SoftwareListView2.CellEditUseWholeCell = false;
            this.SoftwareListView2.CellPadding = new System.Drawing.Rectangle(3, 3, 3, 3);
            this.SoftwareListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SoftwareListView_IndexColumn,
            this.olvColumn8,
            this.olvColumn9,
            this.olvColumn10,
            this.olvColumn11,
            this.olvColumn17,
            this.SoftwareListView_LicenseColumn,
            this.SoftwareListView_StatusColumn,
            this.SoftwareListView_InstallColumn,
            this.SoftwareListView_RemoveColumn,
            this.olvColumn15,
            this.SoftwareListView_SNColumn,
            this.olvColumn23});
            this.SoftwareListView2.Cursor = System.Windows.Forms.Cursors.Default;
            this.SoftwareListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SoftwareListView2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SoftwareListView2.FullRowSelect = true;
            this.SoftwareListView2.GridLines = true;
            this.SoftwareListView2.HeaderMinimumHeight = 28;
            this.SoftwareListView2.HeaderWordWrap = true;
            this.SoftwareListView2.HideSelection = false;
            this.SoftwareListView2.IncludeColumnHeadersInCopy = true;
            this.SoftwareListView2.Location = new System.Drawing.Point(0, 67);
            this.SoftwareListView2.Name = "SoftwareListView2";
            this.SoftwareListView2.RowHeight = 28;
            this.SoftwareListView2.SelectColumnsOnRightClick = false;
            this.SoftwareListView2.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.SoftwareListView2.SelectedBackColor = System.Drawing.Color.LightSkyBlue;
            this.SoftwareListView2.ShowGroups = false;
            this.SoftwareListView2.ShowHeaderInAllViews = false;
            this.SoftwareListView2.Size = new System.Drawing.Size(1008, 533);
            this.SoftwareListView2.SortGroupItemsByPrimaryColumn = false;
            this.SoftwareListView2.TabIndex = 5;
            this.SoftwareListView2.UseAlternatingBackColors = true;
            this.SoftwareListView2.UseCellFormatEvents = true;
            this.SoftwareListView2.UseCompatibleStateImageBehavior = false;
            this.SoftwareListView2.UseFilterIndicator = true;
            this.SoftwareListView2.UseFiltering = true;
            this.SoftwareListView2.View = System.Windows.Forms.View.Details;
            this.SoftwareListView2.ButtonClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.SoftwareListView2_ButtonClick);
            this.SoftwareListView2.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.ListView_FormatRow);
            // 
            // SoftwareListView_IndexColumn
            // 
            this.SoftwareListView_IndexColumn.AspectName = "";
            this.SoftwareListView_IndexColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.SoftwareListView_IndexColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_IndexColumn.Text = "No.";
            this.SoftwareListView_IndexColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "Manufacturer";
            this.olvColumn8.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn8.Text = "제조사";
            this.olvColumn8.Width = 160;
            // 
            // olvColumn9
            // 
            this.olvColumn9.AspectName = "Name";
            this.olvColumn9.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn9.Text = "제품명";
            this.olvColumn9.Width = 250;
            // 
            // olvColumn10
            // 
            this.olvColumn10.AspectName = "Version";
            this.olvColumn10.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn10.Text = "버전";
            this.olvColumn10.Width = 70;
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "Unit";
            this.olvColumn11.AspectToStringFormat = "";
            this.olvColumn11.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Text = "규격";
            this.olvColumn11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Width = 100;
            // 
            // olvColumn17
            // 
            this.olvColumn17.AspectName = "PurchaseNum";
            this.olvColumn17.AspectToStringFormat = "{0:n0}";
            this.olvColumn17.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn17.Text = "보유수량";
            this.olvColumn17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn17.Width = 70;
            // 
            // SoftwareListView_LicenseColumn
            // 
            this.SoftwareListView_LicenseColumn.AspectName = "LicenseList";
            this.SoftwareListView_LicenseColumn.ButtonPadding = new System.Drawing.Size(2, 2);
            this.SoftwareListView_LicenseColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_LicenseColumn.IsButton = true;
            this.SoftwareListView_LicenseColumn.Text = "파일";
            this.SoftwareListView_LicenseColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SoftwareListView_StatusColumn
            // 
            this.SoftwareListView_StatusColumn.AspectName = "Status";
            this.SoftwareListView_StatusColumn.AspectToStringFormat = "";
            this.SoftwareListView_StatusColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_StatusColumn.Text = "상태";
            this.SoftwareListView_StatusColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_StatusColumn.Width = 100;
            // 
            // SoftwareListView_InstallColumn
            // 
            this.SoftwareListView_InstallColumn.AspectName = "Status";
            this.SoftwareListView_InstallColumn.ButtonPadding = new System.Drawing.Size(2, 2);
            this.SoftwareListView_InstallColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_InstallColumn.IsButton = true;
            this.SoftwareListView_InstallColumn.Text = "설치";
            this.SoftwareListView_InstallColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SoftwareListView_RemoveColumn
            // 
            this.SoftwareListView_RemoveColumn.AspectName = "Status";
            this.SoftwareListView_RemoveColumn.ButtonPadding = new System.Drawing.Size(2, 2);
            this.SoftwareListView_RemoveColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_RemoveColumn.IsButton = true;
            this.SoftwareListView_RemoveColumn.Text = "제거";
            this.SoftwareListView_RemoveColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvColumn15
            // 
            this.olvColumn15.AspectName = "Period";
            this.olvColumn15.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn15.Text = "기간";
            this.olvColumn15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SoftwareListView_SNColumn
            // 
            this.SoftwareListView_SNColumn.AspectName = "Sn";
            this.SoftwareListView_SNColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SoftwareListView_SNColumn.Text = "S/N";
            this.SoftwareListView_SNColumn.Width = 160;
            // 
            // olvColumn23
            // 
            this.olvColumn23.AspectName = "Note";
            this.olvColumn23.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn23.Text = "비고";
            this.olvColumn23.Width = 160;
            // 
            // SoftwareToolStrip
            // 
            this.SoftwareToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.SoftwareToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.SoftwareToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SoftwareRequestManagementToolStripButton,
            this.SoftwareInstallToolStripButton,
            this.SoftwareInstallCencalToolStripButton,
            this.SoftwareInstallRequestToolStripButton,
            this.SoftwareExcelToolStripButton,
            this.SoftwareSearchToolStripButton});
            this.SoftwareToolStrip.Location = new System.Drawing.Point(0, 0);
            this.SoftwareToolStrip.Name = "SoftwareToolStrip";
            this.SoftwareToolStrip.Size = new System.Drawing.Size(1008, 67);
            this.SoftwareToolStrip.TabIndex = 1;
            this.SoftwareToolStrip.Text = "toolStrip1";
            // 
            // SoftwareRequestManagementToolStripButton
            // 
            this.SoftwareRequestManagementToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SoftwareRequestManagementToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SoftwareRequestManagementToolStripButton.Image = global::SamClientTray.Properties.Resources.요청관리;
            this.SoftwareRequestManagementToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SoftwareRequestManagementToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareRequestManagementToolStripButton.Name = "SoftwareRequestManagementToolStripButton";
            this.SoftwareRequestManagementToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SoftwareRequestManagementToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SoftwareRequestManagementToolStripButton.Click += new System.EventHandler(this.MySoftwareRequestManagementToolStripButton_Click);
            // 
            // SoftwareInstallToolStripButton
            // 
            this.SoftwareInstallToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SoftwareInstallToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SoftwareInstallToolStripButton.Image = global::SamClientTray.Properties.Resources.버튼_설치;
            this.SoftwareInstallToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SoftwareInstallToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareInstallToolStripButton.Name = "SoftwareInstallToolStripButton";
            this.SoftwareInstallToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SoftwareInstallToolStripButton.Text = "설치";
            this.SoftwareInstallToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SoftwareInstallToolStripButton.Click += new System.EventHandler(this.MySoftwareInstallToolStripButton_Click);
            // 
            // SoftwareInstallCencalToolStripButton
            // 
            this.SoftwareInstallCencalToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SoftwareInstallCencalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SoftwareInstallCencalToolStripButton.Image = global::SamClientTray.Properties.Resources.SW요청취소;
            this.SoftwareInstallCencalToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SoftwareInstallCencalToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareInstallCencalToolStripButton.Name = "SoftwareInstallCencalToolStripButton";
            this.SoftwareInstallCencalToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SoftwareInstallCencalToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SoftwareInstallCencalToolStripButton.Click += new System.EventHandler(this.MySoftwareInstallCencalToolStripButton_Click);
            // 
            // SoftwareInstallRequestToolStripButton
            // 
            this.SoftwareInstallRequestToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SoftwareInstallRequestToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SoftwareInstallRequestToolStripButton.Image = global::SamClientTray.Properties.Resources.SW사용요청;
            this.SoftwareInstallRequestToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SoftwareInstallRequestToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareInstallRequestToolStripButton.Name = "SoftwareInstallRequestToolStripButton";
            this.SoftwareInstallRequestToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SoftwareInstallRequestToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SoftwareInstallRequestToolStripButton.Click += new System.EventHandler(this.MySoftwareInstallRequestToolStripButton_Click);
            // 
            // SoftwareExcelToolStripButton
            // 
            this.SoftwareExcelToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SoftwareExcelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SoftwareExcelToolStripButton.Image = global::SamClientTray.Properties.Resources.엑셀;
            this.SoftwareExcelToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SoftwareExcelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareExcelToolStripButton.Name = "SoftwareExcelToolStripButton";
            this.SoftwareExcelToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SoftwareExcelToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SoftwareExcelToolStripButton.Click += new System.EventHandler(this.MySoftwareExcelToolStripButton_Click);
            // 
            // SoftwareSearchToolStripButton
            // 
            this.SoftwareSearchToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SoftwareSearchToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SoftwareSearchToolStripButton.Image = global::SamClientTray.Properties.Resources.버튼_새로고침;
            this.SoftwareSearchToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SoftwareSearchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SoftwareSearchToolStripButton.Name = "SoftwareSearchToolStripButton";
            this.SoftwareSearchToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SoftwareSearchToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SoftwareSearchToolStripButton.Click += new System.EventHandler(this.MySoftwareSearchToolStripButton_Click);
            // 
            // SoftwareListViewImageList
            // 
            this.SoftwareListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SoftwareListViewImageList.ImageStream")));
            this.SoftwareListViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.SoftwareListViewImageList.Images.SetKeyName(0, "view_button.png");
            this.SoftwareListViewImageList.Images.SetKeyName(1, "install_button.png");
            this.SoftwareListViewImageList.Images.SetKeyName(2, "remove_button.png");
            // 
            // SAMPanel
            // 
            this.SAMPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SAMPanel.Controls.Add(this.SAMSoftwareListView2);
            this.SAMPanel.Controls.Add(this.MySoftwareToolStrip);
            this.SAMPanel.Location = new System.Drawing.Point(0, 62);
            this.SAMPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SAMPanel.Name = "SAMPanel";
            this.SAMPanel.Size = new System.Drawing.Size(1008, 600);
            this.SAMPanel.TabIndex = 3;
            // 
            // MySoftwareToolStrip
            // 
            this.MySoftwareToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MySoftwareToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MySoftwareToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAMExcelToolStripButton,
            this.SamExamToolStripButton,
            this.SamSearchToolStripButton});
            this.MySoftwareToolStrip.Location = new System.Drawing.Point(3, 4);
            this.MySoftwareToolStrip.Name = "MySoftwareToolStrip";
            this.MySoftwareToolStrip.Size = new System.Drawing.Size(1002, 67);
            this.MySoftwareToolStrip.TabIndex = 4;
            this.MySoftwareToolStrip.Text = "toolStrip1";
            // 
            // SAMExcelToolStripButton
            // 
            this.SAMExcelToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SAMExcelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SAMExcelToolStripButton.Image = global::SamClientTray.Properties.Resources.엑셀;
            this.SAMExcelToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SAMExcelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SAMExcelToolStripButton.Name = "SAMExcelToolStripButton";
            this.SAMExcelToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SAMExcelToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SAMExcelToolStripButton.Click += new System.EventHandler(this.SAMExcelToolStripButton_Click);
            // 
            // SamExamToolStripButton
            // 
            this.SamExamToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SamExamToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SamExamToolStripButton.Image = global::SamClientTray.Properties.Resources.버튼_검사;
            this.SamExamToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SamExamToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SamExamToolStripButton.Name = "SamExamToolStripButton";
            this.SamExamToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SamExamToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SamExamToolStripButton.Click += new System.EventHandler(this.SamExamToolStripButton_Click);
            // 
            // SamSearchToolStripButton
            // 
            this.SamSearchToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SamSearchToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SamSearchToolStripButton.Image = global::SamClientTray.Properties.Resources.조회;
            this.SamSearchToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SamSearchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SamSearchToolStripButton.Name = "SamSearchToolStripButton";
            this.SamSearchToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.SamSearchToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SamSearchToolStripButton.Click += new System.EventHandler(this.SamSearchToolStripButton_Click);
            // 
            // SAMSoftwareListView2
            // 
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn1);
            this.SAMSoftwareListView2.AllColumns.Add(this.SAMSoftwareListView_TypeColumn);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn2);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn3);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn6);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn4);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn5);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn14);
            this.SAMSoftwareListView2.AllColumns.Add(this.olvColumn7);
            this.SAMSoftwareListView2.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.SAMSoftwareListView2.CellEditUseWholeCell = false;
            this.SAMSoftwareListView2.CellPadding = new System.Drawing.Rectangle(3, 3, 3, 3);
            this.SAMSoftwareListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.SAMSoftwareListView_TypeColumn,
            this.olvColumn2,
            this.olvColumn3,
            this.olvColumn6,
            this.olvColumn4,
            this.olvColumn5,
            this.olvColumn14,
            this.olvColumn7});
            this.SAMSoftwareListView2.Cursor = System.Windows.Forms.Cursors.Default;
            this.SAMSoftwareListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SAMSoftwareListView2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SAMSoftwareListView2.FullRowSelect = true;
            this.SAMSoftwareListView2.GridLines = true;
            this.SAMSoftwareListView2.HeaderMinimumHeight = 28;
            this.SAMSoftwareListView2.HeaderWordWrap = true;
            this.SAMSoftwareListView2.HideSelection = false;
            this.SAMSoftwareListView2.IncludeColumnHeadersInCopy = true;
            this.SAMSoftwareListView2.Location = new System.Drawing.Point(3, 67);
            this.SAMSoftwareListView2.Margin = new System.Windows.Forms.Padding(0);
            this.SAMSoftwareListView2.Name = "SAMSoftwareListView2";
            this.SAMSoftwareListView2.RowHeight = 28;
            this.SAMSoftwareListView2.SelectColumnsOnRightClick = false;
            this.SAMSoftwareListView2.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.SAMSoftwareListView2.SelectedBackColor = System.Drawing.Color.LightSkyBlue;
            this.SAMSoftwareListView2.ShowGroups = false;
            this.SAMSoftwareListView2.ShowHeaderInAllViews = false;
            this.SAMSoftwareListView2.Size = new System.Drawing.Size(1002, 529);
            this.SAMSoftwareListView2.SortGroupItemsByPrimaryColumn = false;
            this.SAMSoftwareListView2.TabIndex = 6;
            this.SAMSoftwareListView2.UseAlternatingBackColors = true;
            this.SAMSoftwareListView2.UseCellFormatEvents = true;
            this.SAMSoftwareListView2.UseCompatibleStateImageBehavior = false;
            this.SAMSoftwareListView2.UseFilterIndicator = true;
            this.SAMSoftwareListView2.UseFiltering = true;
            this.SAMSoftwareListView2.View = System.Windows.Forms.View.Details;
            this.SAMSoftwareListView2.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.ListView_FormatRow);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Text = "No.";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SAMSoftwareListView_TypeColumn
            // 
            this.SAMSoftwareListView_TypeColumn.AspectName = "Type";
            this.SAMSoftwareListView_TypeColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.SAMSoftwareListView_TypeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAMSoftwareListView_TypeColumn.Text = "구분";
            this.SAMSoftwareListView_TypeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAMSoftwareListView_TypeColumn.Width = 100;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Manufacturer";
            this.olvColumn2.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Text = "제조사";
            this.olvColumn2.Width = 160;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Name";
            this.olvColumn3.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Text = "제품명";
            this.olvColumn3.Width = 250;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "ExeName";
            this.olvColumn6.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn6.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn6.Text = "실행 파일";
            this.olvColumn6.Width = 160;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "Version";
            this.olvColumn4.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn4.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn4.Text = "버전";
            this.olvColumn4.Width = 160;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "InstallDate";
            this.olvColumn5.AspectToStringFormat = "{0:d}";
            this.olvColumn5.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn5.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn5.Text = "설치일";
            this.olvColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn5.Width = 100;
            // 
            // olvColumn14
            // 
            this.olvColumn14.AspectName = "InstallPath";
            this.olvColumn14.AspectToStringFormat = "";
            this.olvColumn14.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn14.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn14.Text = "설치 경로";
            this.olvColumn14.Width = 160;
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "UninstallString";
            this.olvColumn7.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn7.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn7.Text = "제거문";
            this.olvColumn7.Width = 160;
            // 
            // OptionPanel
            // 
            this.OptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OptionPanel.Location = new System.Drawing.Point(0, 64);
            this.OptionPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OptionPanel.Name = "OptionPanel";
            this.OptionPanel.Size = new System.Drawing.Size(1008, 610);
            this.OptionPanel.TabIndex = 4;
            // 
            // DownloadTimer
            // 
            this.DownloadTimer.Interval = 1000;
            this.DownloadTimer.Tick += new System.EventHandler(this.DownloadTimer_Tick);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "새 항목 선택";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.miniToolStrip.Location = new System.Drawing.Point(0, 24);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(994, 67);
            this.miniToolStrip.TabIndex = 4;
            // 
            // MySoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 683);
            this.Controls.Add(this.SAMPanel);
            this.Controls.Add(this.SoftwarePanel);
            this.Controls.Add(this.MainStatusStrip);
            this.Controls.Add(this.OptionPanel);
            this.Controls.Add(this.MainToolStrip);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MySoftware";
            this.Text = "SAM Client";
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.SoftwarePanel.ResumeLayout(false);
            this.SoftwarePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareListView2)).EndInit();
            this.SoftwareToolStrip.ResumeLayout(false);
            this.SoftwareToolStrip.PerformLayout();
            this.SAMPanel.ResumeLayout(false);
            this.MySoftwareToolStrip.ResumeLayout(false);
            this.MySoftwareToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SAMSoftwareListView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip MainToolStrip;

        private System.Windows.Forms.ToolStripButton SoftwareToolStripButton;
        private System.Windows.Forms.ToolStripButton SAMToolStripButton;
        private System.Windows.Forms.ToolStripButton ExitToolStripButton;

        private System.Windows.Forms.StatusStrip MainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;

        private System.Windows.Forms.Panel SoftwarePanel;
        private System.Windows.Forms.Panel SAMPanel;
        private System.Windows.Forms.Panel OptionPanel;

        private System.Windows.Forms.ToolStrip SoftwareToolStrip;
        private System.Windows.Forms.ToolStripButton SoftwareRequestManagementToolStripButton;
        private System.Windows.Forms.ToolStripButton SoftwareExcelToolStripButton;
        private System.Windows.Forms.ToolStripButton SoftwareSearchToolStripButton;

        private System.Windows.Forms.SaveFileDialog ExcelSaveFileDialog;
        private System.Windows.Forms.ToolStripButton SoftwareInstallToolStripButton;
        private System.Windows.Forms.ToolStripButton SoftwareInstallRequestToolStripButton;

        private ObjectListView SoftwareListView2;
        private OLVColumn SoftwareListView_IndexColumn;
        private OLVColumn olvColumn8;
        private OLVColumn olvColumn9;
        private OLVColumn olvColumn10;
        private OLVColumn olvColumn11;
        private OLVColumn SoftwareListView_LicenseColumn;
        private OLVColumn SoftwareListView_StatusColumn;
        private OLVColumn olvColumn15;
        private OLVColumn olvColumn17;
        private OLVColumn SoftwareListView_SNColumn;
        private OLVColumn olvColumn23;

        private string downloadFile = null;
        private System.Windows.Forms.ToolStripButton SoftwareInstallCencalToolStripButton;
        private System.Windows.Forms.ImageList SoftwareListViewImageList;
        private OLVColumn SoftwareListView_InstallColumn;
        private OLVColumn SoftwareListView_RemoveColumn;
        private System.Windows.Forms.Panel DownloadPanel;
        private System.Windows.Forms.Timer DownloadTimer;
        private System.Windows.Forms.ToolStrip MySoftwareToolStrip;
        private System.Windows.Forms.ToolStripButton SAMExcelToolStripButton;
        private System.Windows.Forms.ToolStripButton SamExamToolStripButton;
        private System.Windows.Forms.ToolStripButton SamSearchToolStripButton;
        private ObjectListView SAMSoftwareListView2;
        private OLVColumn olvColumn1;
        private OLVColumn SAMSoftwareListView_TypeColumn;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn14;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn7;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private int numOfProgressBar;
    }
}
