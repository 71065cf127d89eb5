/*
 * A dialog that lists software removal requests (PCSoftware objects) and marks each one read in
 * the database as soon as it is built. The user picks a row and launches its uninstall command,
 * the Fonts shell target or the control panel's program list. Five minutes later, a shared Windows
 * Forms timer searches the Uninstall registry keys for an entry matching the software. If no match
 * is found, the request is flagged as deleted in the database. The caller's list feeds the list
 * view, the read marking and, through the selected row, the removal path.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SAMLibrary;
using Microsoft.Win32;
using System.Diagnostics;

namespace SamClientTray
{
    public class SoftwareRemoveForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Caller's list, held by reference. Its elements are cast to PCSoftware by the foreach in
        /// SetReadMessage and by the list view's SelectedObject.
        /// </summary>
        private ArrayList pcSoftwares;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button RemoveButton;
        /// <summary>
        /// A System.Windows.Forms timer, so its Tick handlers, and therefore the registry checks,
        /// run on the UI thread.
        /// </summary>
        private Timer checkTimer = new Timer();
        private ObjectListView SoftwareListView;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private PictureBox pictureBox1;
        private Label label19;
        private Label label17;
        /// <summary>
        /// The list is shown as given. Each element must be a PCSoftware, or the read-marking loop
        /// stops at the first element that isn't and logs the cast failure.
        /// </summary>
        public SoftwareRemoveForm2(ArrayList list)
        {
            InitializeComponent();
            pcSoftwares = list;
            // This must come after InitializeComponent, because the columns are created there.
            SetupSoftwareManagementListViewColumnHeader();
            SoftwareListView.SetObjects(pcSoftwares);
            // Requests are marked read as soon as the form is constructed, whether or not it is
            // ever shown.
            SetReadMessage();
        }
        #region SwManagementListView
        private void SetupSoftwareManagementListViewColumnHeader()
        {
            foreach (OLVColumn c in SoftwareListView.Columns)
            {
                // Each column gets its own style instance.
                BrightIdeasSoftware.HeaderFormatStyle headerFormatStyle = new BrightIdeasSoftware.HeaderFormatStyle();
                headerFormatStyle.SetBackColor(Color.RoyalBlue);
                headerFormatStyle.SetForeColor(Color.White);
                c.HeaderFormatStyle = headerFormatStyle;
            }
        }
        /// <summary>
        /// 소프트웨어 제거 메시지를 읽음 처리
        /// </summary>
        private void SetReadMessage()
        {
            var psd = new PCSoftwareDelete();

            try
            {
                // One request object is reused, and its fields are overwritten on each pass. The
                // try wraps the whole loop, so the first failure leaves the remaining requests
                // unmarked.
                foreach (PCSoftware pcSoftware in pcSoftwares)
                {
                    psd.PcId = pcSoftware.Pcid;
                    psd.PcSwId = pcSoftware.Id;
                    psd.IsRead = "Y";
                    psd.UpdateReadByPcSwId(Globals.dbParameter.DBConnectionString(), "UPDATE pcsoftware_delete SET is_read=@is_read WHERE pcswid = @pcswid");
                }
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("소프트웨어 삭제 요청을 읽음 처리 하는데 실패했습니다: " + ex.Message);
            }
        }
        /// <summary>
        /// 소프트웨어 제거 버튼 클릭 시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so SelectedObject is the single highlighted row, or null when
            // nothing is selected.
            if (SoftwareListView.SelectedObject == null)
            {
                MessageBox.Show("제거할 소프트웨어를 선택하세요", "소프트웨어 제거", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            PCSoftware pcSoftware = SoftwareListView.SelectedObject as PCSoftware;
            var psd = new PCSoftwareDelete();
            psd.PcId = pcSoftware.Pcid;
            psd.PcSwId = pcSoftware.Id;
            psd.IsDelete = "Y";

            // An uninstall string takes precedence over the type check. A type 'O' entry that has
            // an uninstall string goes through this branch.
            if (pcSoftware.UninstallString != null && pcSoftware.UninstallString.Length > 0)
            {
                try
                {
                    // The program is the quoted part, or runs to ".exe", or to the first space; the
                    // rest are its arguments. The row is removed and the check scheduled only if
                    // the start does not throw. Otherwise the row stays and the user is told to
                    // remove it manually.
                    string command = pcSoftware.UninstallString.Trim();
                    int end = command.StartsWith("\"") ? command.IndexOf('"', 1) + 1 : command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase) + 4;
                    // When IndexOf finds nothing it returns -1, giving end = 3 for ".exe" (-1 + 4)
                    // or 0 for a missing closing quote (-1 + 1). Both fall back to the first
                    // space, or to the whole string when there is no space.
                    if (end <= 3) end = command.IndexOf(' ') < 0 ? command.Length : command.IndexOf(' ');
                    Process.Start(command.Substring(0, end).Trim('"'), command.Substring(end).Trim());
                    SoftwareListView.RemoveObject(pcSoftware);
                    RemoveSoftwareCheck(pcSoftware);
                }
                catch (Exception ex)
                {
                    LogUtility.WriteToFile("소프트웨어를 제거하는데 실패했습니다: " + ex.Message);
                    MessageBox.Show("소프트웨어를 제거하는데 실패했습니다. 수동으로 삭제해 주시기 바랍니다", "소프트웨어 제거", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (pcSoftware.Type == 'O')
            {
                // Type 'O' rows with no uninstall string start the "fonts" shell target and drop
                // the row. No registry check is scheduled for them.
                Process.Start("fonts");
                SoftwareListView.RemoveObject(pcSoftware);
            }
            else
            {
                DialogResult result = MessageBox.Show("해당 소프트웨어는 등록된 제거문이 없습니다. 수동으로 삭제해 주시기 바랍니다", "소프트웨어 제거", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The control panel opens only after the message box returns OK.
                if (result == DialogResult.OK)
                {
                    try
                    {
                        // 제어판의 "프로그램 추가/제거" 메뉴로 바로가기
                        Process process = new Process();
                        process.StartInfo.FileName = "appwiz.cpl";
                        // The working directory is a fixed path. appwiz.cpl is resolved by the
                        // shell, because Process uses shell execution by default on .NET
                        // Framework.
                        process.StartInfo.WorkingDirectory = @"C:\Windows\System32";
                        process.Start();
                        LogUtility.WriteToFile("제어판의 프로그램 추가/제가 메뉴로 바로가기");
                        // The row stays in the list here, but the check is still scheduled for
                        // when the user removes the software through the control panel.
                        RemoveSoftwareCheck(pcSoftware);
                    }
                    catch (Exception ex)
                    {
                        LogUtility.WriteToFile("Error 제어판의 프로그램 추가/제가 메뉴로 바로가기: " + ex.Message + ", " + ex.StackTrace);
                    }
                }
            }
        }
        private void ListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            // The number column has an empty AspectName, so its text is set here. It shows the
            // 1-based visible position (the third visible row shows "3") and follows sorting and
            // filtering. This handler runs only because UseCellFormatEvents is set to true.
            e.Item.SubItems[0].Text = (e.DisplayIndex + 1).ToString();
        }
        #endregion
        private void RemoveSoftwareCheck(PCSoftware software)
        {
            // Each call adds one more handler to the shared timer and restarts the 300,000 ms
            // countdown. A single tick then runs the check for every software passed in so far.
            checkTimer.Tick += (source, e) => RemoveSoftwareCheckTimer(source, e, software);
            checkTimer.Interval = 1000 * 300;  // 5 minutes
            checkTimer.Start();
            LogUtility.WriteToFile("소프트웨어 제거 확인 타이머 시작");
        }
        /// <summary>
        /// Receives the PCSoftware captured by the lambda in RemoveSoftwareCheck. When several
        /// handlers are attached, each runs once on the same tick with its own software.
        /// </summary>
        private void RemoveSoftwareCheckTimer(object source, EventArgs e, PCSoftware software)
        {
            // The timer is stopped first, so each countdown runs the check once rather than every
            // five minutes.
            checkTimer.Stop();

            bool isSearchFound = false;

            try
            {
                // The request carries PcId and PcSwId for the update. The SQL itself changes only
                // is_delete.
                var psd = new PCSoftwareDelete();
                psd.PcId = software.Pcid;
                psd.PcSwId = software.Id;
                psd.IsDelete = "Y";

                // Missing values become empty strings so they can be compared with registry values
                // that are also read as empty when absent.
                isSearchFound = CheckRegistryForDeletedSoftware((software.Name ?? "").Trim(), (software.InstallPath ?? "").Trim(), (software.UninstallString ?? "").Trim());

                // Not found in any hive counts as removed. Because a hive that throws is only
                // logged, an unreadable hive also counts as not found.
                if (!isSearchFound)
                {
                    // The is_delete = 'N' condition leaves already-removed rows untouched when the
                    // check runs again.
                    psd.UpdateIsDeleteByPcSwId(Globals.dbParameter.DBConnectionString(), "UPDATE pcsoftware_delete SET is_delete='Y' WHERE pcswid = @pcswid AND is_delete = 'N'");
                }
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("소프트웨어가 제거되었는지 레지스트리 검사에 실패했습니다: " + ex.Message);
            }
        }
        private bool isRegistryKeyExists(RegistryKey subkey, string swname, string installpath, string uninstallstring)
        {
            // GetValue returns null for an absent value. ToString also turns a non-string value,
            // such as a DWORD, into text before trimming.
            string swnameFound = subkey.GetValue("DisplayName") == null ? "" : subkey.GetValue("DisplayName").ToString().Trim();
            string installpathFound = subkey.GetValue("InstallLocation") == null ? "" : subkey.GetValue("InstallLocation").ToString().Trim();
            string uninstallstringFound = subkey.GetValue("UninstallString") == null ? "" : subkey.GetValue("UninstallString").ToString().Trim();

            // All three trimmed values must match exactly (ordinal, case-sensitive). For example,
            // software with no install path matches only a key with no InstallLocation or an empty
            // one.
            if (string.Equals(swname, swnameFound) && string.Equals(installpath, installpathFound) && string.Equals(uninstallstring, uninstallstringFound))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Searches the hives in order: current user, Wow6432Node in the default view, then the
        /// 64-bit view, then the 32-bit view. Each later hive is searched only if nothing matched
        /// before. Each hive has its own try, so a failure in one does not stop the next.
        /// </summary>
        private bool CheckRegistryForDeletedSoftware(string swname, string installpath, string uninstallstring)
        {
            // A blank line and a start marker separate each search in the log, and each hive
            // writes its own header before it is searched.
            LogUtility.WriteNewLineToFile();
            LogUtility.WriteToFile("소프트웨어가 제거되었는지 레지스트리 검사 Start search in registry");

            LogUtility.WriteToFile("Current User - SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall");

            bool isSearchFound = false;
            try
            {
                // If the key does not exist, OpenSubKey returns null and GetSubKeyNames throws.
                // The catch logs it and that hive counts as no match.
                using (RegistryKey fullKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", false))
                    foreach (String subkeyName in fullKey.GetSubKeyNames())
                        using (RegistryKey subkey = fullKey.OpenSubKey(subkeyName))
                        {
                            // Keys without a DisplayName are skipped. The break leaves only the
                            // subkey loop, and the using still disposes the subkey.
                            if (subkey.GetValue("DisplayName") != null)
                            {
                                // isSearchFound is overwritten for every key with a DisplayName.
                                // After the loop it is true only if the break was taken on a
                                // match.
                                isSearchFound = isRegistryKeyExists(subkey, swname, installpath, uninstallstring);
                                if (isSearchFound)
                                    break;
                            }
                        }
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("소프트웨어가 제거되었는지 레지스트리 검사 Error accessing registry: " + ex.Message);
                LogUtility.WriteToFile(ex.StackTrace);
            }

            if (!isSearchFound)
            {
                try
                {
                    LogUtility.WriteToFile("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                    // Uses the process's default registry view. This hive is searched only when
                    // the current-user hive found nothing.
                    using (RegistryKey fullKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall", false))
                        foreach (String subkeyName in fullKey.GetSubKeyNames())
                            using (RegistryKey subkey = fullKey.OpenSubKey(subkeyName))
                            {
                                if (subkey.GetValue("DisplayName") != null)
                                {
                                    isSearchFound = isRegistryKeyExists(subkey, swname, installpath, uninstallstring);
                                    if (isSearchFound)
                                        break;
                                }
                            }
                }
                catch (Exception ex)
                {
                    LogUtility.WriteToFile("소프트웨어가 제거되었는지 레지스트리 검사 Error accessing registry: " + ex.Message);
                    LogUtility.WriteToFile(ex.StackTrace);
                }
            }

            if (!isSearchFound)
            {
                LogUtility.WriteToFile("Local Machine (64) - SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                try
                {
                    // OpenBaseKey with an explicit view reads the 64-bit Uninstall key even from a
                    // 32-bit process. On 32-bit Windows the 64-bit view falls back to the 32-bit
                    // one, so this search and the next read the same keys.
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        using (RegistryKey fullKey = baseKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", false))
                        foreach (String subkeyName in fullKey.GetSubKeyNames())
                            using (RegistryKey subkey = fullKey.OpenSubKey(subkeyName))
                            {
                                if (subkey.GetValue("DisplayName") != null)
                                {
                                    isSearchFound = isRegistryKeyExists(subkey, swname, installpath, uninstallstring);
                                    if (isSearchFound)
                                        break;
                                }
                            }
                    }
                }
                catch (Exception ex)
                {
                    LogUtility.WriteToFile("소프트웨어가 제거되었는지 레지스트리 검사 Error accessing registry: " + ex.Message);
                    LogUtility.WriteToFile(ex.StackTrace);
                }
            }

            if (!isSearchFound)
            {
                LogUtility.WriteToFile("Local Machine (32) - SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                try
                {
                    // Explicit 32-bit view, which maps to Wow6432Node on 64-bit Windows. It can
                    // repeat the earlier Wow6432Node search when nothing matched there.
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                    {
                        using (RegistryKey fullKey = baseKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", false))
                        foreach (String subkeyName in fullKey.GetSubKeyNames())
                            using (RegistryKey subkey = fullKey.OpenSubKey(subkeyName))
                            {
                                if (subkey.GetValue("DisplayName") != null)
                                {
                                    isSearchFound = isRegistryKeyExists(subkey, swname, installpath, uninstallstring);
                                    if (isSearchFound)
                                        break;
                                }
                            }
                    }
                }
                catch (Exception ex)
                {
                    LogUtility.WriteToFile("소프트웨어가 제거되었는지 레지스트리 검사 Error accessing registry: " + ex.Message);
                    LogUtility.WriteToFile(ex.StackTrace);
                }
            }

            // True means a matching entry is still present. The timer callback marks the request
            // deleted only on false.
            return isSearchFound;
        }
        /// <summary>
        /// Disposes the designer container when called from Dispose rather than a finalizer, then
        /// lets the base Form release its window and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// CloseButton has DialogResult Cancel and no click handler, so it closes the form when
        /// shown as a modal dialog. Only RemoveButton and the list view's FormatRow are wired to
        /// handlers here. Filtering and cell-format events are enabled on the list view. Column
        /// headers get their colors afterwards in SetupSoftwareManagementListViewColumnHeader, not
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareRemoveForm2));
            this.CloseButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.SoftwareListView = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn2 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn3 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::SamClientTray.Properties.Resources.취소;
            this.CloseButton.Location = new System.Drawing.Point(295, 280);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(144, 52);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.UseVisualStyleBackColor = false;
            // 
            // RemoveButton
            // 
            this.RemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.RemoveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RemoveButton.FlatAppearance.BorderSize = 0;
            this.RemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveButton.Image = global::SamClientTray.Properties.Resources.파랑_제거;
            this.RemoveButton.Location = new System.Drawing.Point(145, 280);
            this.RemoveButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(144, 52);
            this.RemoveButton.TabIndex = 0;
            this.RemoveButton.UseVisualStyleBackColor = false;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // SoftwareListView
            // 
            this.SoftwareListView.AllColumns.Add(this.olvColumn1);
            this.SoftwareListView.AllColumns.Add(this.olvColumn2);
            this.SoftwareListView.AllColumns.Add(this.olvColumn3);
            this.SoftwareListView.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(249)))));
            this.SoftwareListView.CellEditUseWholeCell = false;
            this.SoftwareListView.CellPadding = new System.Drawing.Rectangle(3, 3, 3, 3);
            this.SoftwareListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColumn2,
            this.olvColumn3});
            this.SoftwareListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.SoftwareListView.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SoftwareListView.FullRowSelect = true;
            this.SoftwareListView.GridLines = true;
            this.SoftwareListView.HeaderMinimumHeight = 28;
            this.SoftwareListView.HeaderWordWrap = true;
            this.SoftwareListView.HideSelection = false;
            this.SoftwareListView.IncludeColumnHeadersInCopy = true;
            this.SoftwareListView.Location = new System.Drawing.Point(17, 80);
            this.SoftwareListView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.SoftwareListView.MultiSelect = false;
            this.SoftwareListView.Name = "SoftwareListView";
            this.SoftwareListView.RowHeight = 28;
            this.SoftwareListView.SelectColumnsOnRightClick = false;
            this.SoftwareListView.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.SoftwareListView.SelectedBackColor = System.Drawing.Color.LightSkyBlue;
            this.SoftwareListView.ShowGroups = false;
            this.SoftwareListView.ShowHeaderInAllViews = false;
            this.SoftwareListView.Size = new System.Drawing.Size(550, 158);
            this.SoftwareListView.SortGroupItemsByPrimaryColumn = false;
            this.SoftwareListView.TabIndex = 13;
            this.SoftwareListView.UseAlternatingBackColors = true;
            this.SoftwareListView.UseCellFormatEvents = true;
            this.SoftwareListView.UseCompatibleStateImageBehavior = false;
            this.SoftwareListView.UseFilterIndicator = true;
            this.SoftwareListView.UseFiltering = true;
            this.SoftwareListView.View = System.Windows.Forms.View.Details;
            this.SoftwareListView.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.ListView_FormatRow);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Text = "No.";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Manufacturer";
            this.olvColumn2.AspectToStringFormat = "";
            this.olvColumn2.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Text = "제조사";
            this.olvColumn2.Width = 160;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Name";
            this.olvColumn3.AspectToStringFormat = "";
            this.olvColumn3.CellPadding = new System.Drawing.Rectangle(3, 0, 3, 0);
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Text = "제품명";
            this.olvColumn3.Width = 160;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SamClientTray.Properties.Resources.소프트웨어제거;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(584, 58);
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(18, 255);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(548, 1);
            this.label19.TabIndex = 149;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.label17.Location = new System.Drawing.Point(18, 253);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(548, 1);
            this.label17.TabIndex = 148;
            // 
            // SoftwareRemoveForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 377);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.SoftwareListView);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RemoveButton);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "SoftwareRemoveForm2";
            this.Text = "WinSAM";
            ((System.ComponentModel.ISupportInitialize)(this.SoftwareListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
