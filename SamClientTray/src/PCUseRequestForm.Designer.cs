namespace SamClientTray
{
    partial class PCUseRequestForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCUseRequestForm));
            this.ComputerPolicyRequestToolStrip = new System.Windows.Forms.ToolStrip();
            this.ComputerPolicyDeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ComputerPolicyRequestToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ComputerPolicySearchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ComputerPolicyRequestListView2 = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.ComputerPolicyRequestListView_UseDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.ComputerPolicyRequestListView_StatusColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn14 = new BrightIdeasSoftware.OLVColumn();
            this.ComputerPolicyRequestListView_ApproveDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn6 = new BrightIdeasSoftware.OLVColumn();
            this.ComputerPolicyRequestListView_RejectDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn8 = new BrightIdeasSoftware.OLVColumn();
            this.ComputerPolicyRequestToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComputerPolicyRequestListView2)).BeginInit();
            this.SuspendLayout();
            // 
            // ComputerPolicyRequestToolStrip
            // 
            this.ComputerPolicyRequestToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ComputerPolicyRequestToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ComputerPolicyRequestToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComputerPolicyDeleteToolStripButton,
            this.ComputerPolicyRequestToolStripButton,
            this.ComputerPolicySearchToolStripButton});
            this.ComputerPolicyRequestToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ComputerPolicyRequestToolStrip.Name = "ComputerPolicyRequestToolStrip";
            this.ComputerPolicyRequestToolStrip.Size = new System.Drawing.Size(784, 67);
            this.ComputerPolicyRequestToolStrip.TabIndex = 8;
            this.ComputerPolicyRequestToolStrip.Text = "toolStrip1";
            // 
            // ComputerPolicyDeleteToolStripButton
            // 
            this.ComputerPolicyDeleteToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ComputerPolicyDeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ComputerPolicyDeleteToolStripButton.Image = global::SamClientTray.Properties.Resources.PC요청취소;
            this.ComputerPolicyDeleteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ComputerPolicyDeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ComputerPolicyDeleteToolStripButton.Name = "ComputerPolicyDeleteToolStripButton";
            this.ComputerPolicyDeleteToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.ComputerPolicyDeleteToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ComputerPolicyDeleteToolStripButton.Click += new System.EventHandler(this.ComputerPolicyDeleteToolStripButton_Click);
            // 
            // ComputerPolicyRequestToolStripButton
            // 
            this.ComputerPolicyRequestToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ComputerPolicyRequestToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ComputerPolicyRequestToolStripButton.Image = global::SamClientTray.Properties.Resources.PC사용요청;
            this.ComputerPolicyRequestToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ComputerPolicyRequestToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ComputerPolicyRequestToolStripButton.Name = "ComputerPolicyRequestToolStripButton";
            this.ComputerPolicyRequestToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.ComputerPolicyRequestToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ComputerPolicyRequestToolStripButton.Click += new System.EventHandler(this.ComputerPolicyRequestToolStripButton_Click);
            // 
            // ComputerPolicySearchToolStripButton
            // 
            this.ComputerPolicySearchToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ComputerPolicySearchToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ComputerPolicySearchToolStripButton.Image = global::SamClientTray.Properties.Resources.버튼_새로고침;
            this.ComputerPolicySearchToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ComputerPolicySearchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ComputerPolicySearchToolStripButton.Name = "ComputerPolicySearchToolStripButton";
            this.ComputerPolicySearchToolStripButton.Size = new System.Drawing.Size(44, 64);
            this.ComputerPolicySearchToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ComputerPolicySearchToolStripButton.Click += new System.EventHandler(this.ComputerPolicySearchToolStripButton_Click);
            // 
            // ComputerPolicyRequestListView2
            // 
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn1);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.ComputerPolicyRequestListView_UseDateColumn);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn2);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn3);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.ComputerPolicyRequestListView_StatusColumn);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn5);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn14);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.ComputerPolicyRequestListView_ApproveDateColumn);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn6);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.ComputerPolicyRequestListView_RejectDateColumn);
            this.ComputerPolicyRequestListView2.AllColumns.Add(this.olvColumn8);
            this.ComputerPolicyRequestListView2.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.ComputerPolicyRequestListView2.CellEditUseWholeCell = false;
            this.ComputerPolicyRequestListView2.CellPadding = new System.Drawing.Rectangle(3, 3, 3, 3);
            this.ComputerPolicyRequestListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.ComputerPolicyRequestListView_UseDateColumn,
            this.olvColumn2,
            this.olvColumn3,
            this.ComputerPolicyRequestListView_StatusColumn,
            this.olvColumn5,
            this.olvColumn14,
            this.ComputerPolicyRequestListView_ApproveDateColumn,
            this.olvColumn6,
            this.ComputerPolicyRequestListView_RejectDateColumn,
            this.olvColumn8});
            this.ComputerPolicyRequestListView2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComputerPolicyRequestListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComputerPolicyRequestListView2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ComputerPolicyRequestListView2.FullRowSelect = true;
            this.ComputerPolicyRequestListView2.GridLines = true;
            this.ComputerPolicyRequestListView2.HeaderMinimumHeight = 28;
            this.ComputerPolicyRequestListView2.HeaderWordWrap = true;
            this.ComputerPolicyRequestListView2.HideSelection = false;
            this.ComputerPolicyRequestListView2.IncludeColumnHeadersInCopy = true;
            this.ComputerPolicyRequestListView2.Location = new System.Drawing.Point(0, 67);
            this.ComputerPolicyRequestListView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ComputerPolicyRequestListView2.Name = "ComputerPolicyRequestListView2";
            this.ComputerPolicyRequestListView2.RowHeight = 28;
            this.ComputerPolicyRequestListView2.SelectColumnsOnRightClick = false;
            this.ComputerPolicyRequestListView2.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.ComputerPolicyRequestListView2.SelectedBackColor = System.Drawing.Color.LightSkyBlue;
            this.ComputerPolicyRequestListView2.ShowGroups = false;
            this.ComputerPolicyRequestListView2.ShowHeaderInAllViews = false;
            this.ComputerPolicyRequestListView2.Size = new System.Drawing.Size(784, 494);
            this.ComputerPolicyRequestListView2.SortGroupItemsByPrimaryColumn = false;
            this.ComputerPolicyRequestListView2.TabIndex = 10;
            this.ComputerPolicyRequestListView2.UseAlternatingBackColors = true;
            this.ComputerPolicyRequestListView2.UseCellFormatEvents = true;
            this.ComputerPolicyRequestListView2.UseCompatibleStateImageBehavior = false;
            this.ComputerPolicyRequestListView2.UseFilterIndicator = true;
            this.ComputerPolicyRequestListView2.UseFiltering = true;
            this.ComputerPolicyRequestListView2.View = System.Windows.Forms.View.Details;
            this.ComputerPolicyRequestListView2.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.ListView_FormatRow);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Text = "No.";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ComputerPolicyRequestListView_UseDateColumn
            // 
            this.ComputerPolicyRequestListView_UseDateColumn.AspectName = "UseDate";
            this.ComputerPolicyRequestListView_UseDateColumn.AspectToStringFormat = "{0:d}";
            this.ComputerPolicyRequestListView_UseDateColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.ComputerPolicyRequestListView_UseDateColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_UseDateColumn.Text = "사용일";
            this.ComputerPolicyRequestListView_UseDateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_UseDateColumn.Width = 80;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "FromTime";
            this.olvColumn2.AspectToStringFormat = "{0:t}";
            this.olvColumn2.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Text = "시작 시간";
            this.olvColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Width = 80;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "ToTime";
            this.olvColumn3.AspectToStringFormat = "{0:t}";
            this.olvColumn3.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Text = "종료 시간";
            this.olvColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Width = 80;
            // 
            // ComputerPolicyRequestListView_StatusColumn
            // 
            this.ComputerPolicyRequestListView_StatusColumn.AspectName = "Status";
            this.ComputerPolicyRequestListView_StatusColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.ComputerPolicyRequestListView_StatusColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_StatusColumn.Text = "상태";
            this.ComputerPolicyRequestListView_StatusColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_StatusColumn.Width = 100;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "RequestDate";
            this.olvColumn5.AspectToStringFormat = "{0:d}";
            this.olvColumn5.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn5.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn5.Text = "요청일";
            this.olvColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn5.Width = 80;
            // 
            // olvColumn14
            // 
            this.olvColumn14.AspectName = "Request";
            this.olvColumn14.AspectToStringFormat = "";
            this.olvColumn14.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn14.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn14.Text = "요청 사유";
            this.olvColumn14.Width = 140;
            // 
            // ComputerPolicyRequestListView_ApproveDateColumn
            // 
            this.ComputerPolicyRequestListView_ApproveDateColumn.AspectName = "ApproveDate";
            this.ComputerPolicyRequestListView_ApproveDateColumn.AspectToStringFormat = "{0:d}";
            this.ComputerPolicyRequestListView_ApproveDateColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.ComputerPolicyRequestListView_ApproveDateColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_ApproveDateColumn.Text = "승인일";
            this.ComputerPolicyRequestListView_ApproveDateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_ApproveDateColumn.Width = 80;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "Approve";
            this.olvColumn6.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn6.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn6.Text = "승인 사유";
            this.olvColumn6.Width = 140;
            // 
            // ComputerPolicyRequestListView_RejectDateColumn
            // 
            this.ComputerPolicyRequestListView_RejectDateColumn.AspectName = "RejectDate";
            this.ComputerPolicyRequestListView_RejectDateColumn.AspectToStringFormat = "{0:d}";
            this.ComputerPolicyRequestListView_RejectDateColumn.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.ComputerPolicyRequestListView_RejectDateColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_RejectDateColumn.Text = "거절일";
            this.ComputerPolicyRequestListView_RejectDateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComputerPolicyRequestListView_RejectDateColumn.Width = 80;
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "Reject";
            this.olvColumn8.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn8.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn8.Text = "거절 사유";
            this.olvColumn8.Width = 140;
            // 
            // PCUseRequestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.ComputerPolicyRequestListView2);
            this.Controls.Add(this.ComputerPolicyRequestToolStrip);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PCUseRequestForm";
            this.Text = "PC 사용요청 현황";
            this.ComputerPolicyRequestToolStrip.ResumeLayout(false);
            this.ComputerPolicyRequestToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComputerPolicyRequestListView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip ComputerPolicyRequestToolStrip;
        private System.Windows.Forms.ToolStripButton ComputerPolicyRequestToolStripButton;
        private System.Windows.Forms.ToolStripButton ComputerPolicySearchToolStripButton;
        private System.Windows.Forms.ToolStripButton ComputerPolicyDeleteToolStripButton;
        private BrightIdeasSoftware.ObjectListView ComputerPolicyRequestListView2;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn ComputerPolicyRequestListView_UseDateColumn;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn ComputerPolicyRequestListView_StatusColumn;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private BrightIdeasSoftware.OLVColumn olvColumn14;
        private BrightIdeasSoftware.OLVColumn ComputerPolicyRequestListView_ApproveDateColumn;
        private BrightIdeasSoftware.OLVColumn olvColumn6;
        private BrightIdeasSoftware.OLVColumn ComputerPolicyRequestListView_RejectDateColumn;
        private BrightIdeasSoftware.OLVColumn olvColumn8;
    }
}
