/*
 * Drives the SAM Client main window, whose tab bar switches between a catalogue of software with
 * this PC's latest install-request state and a list of software recorded for this PC by its most
 * recent examination. Both lists are ObjectListViews filled from database queries through
 * SAMLibrary; column getters turn each Software's status character into cell text and button
 * captions, and one FormatRow handler numbers the rows of both lists. The Install cell downloads
 * an installer into the common application-data folder, and a one-second timer polls the progress
 * bar until it is full before launching the file. Examining the PC records an exam request, starts
 * a search thread and notifies each active server service over a socket. Shared state lives in
 * Globals, the downloadFile field and the progress-bar counter.
 */
using BrightIdeasSoftware;
using Microsoft.Win32;
using Newtonsoft.Json;
using SAMLibrary;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Window = System.Windows.Forms;

namespace SamClientTray
{
    /// <summary>
    /// MySoftware Form Class
    /// </summary>
    public partial class MySoftware : Form
    {
        /// <summary>
        /// Filter checkboxes hosted in the SAM toolbar; they stay null until
        /// AddButtonsInMySoftwareToolStrip runs, and DisplaySAMSoftwareListView reads all three.
        /// </summary>
        CheckBox regCheckBox;
        CheckBox exeCheckBox;
        CheckBox msiCheckBox;

        /// <summary>
        /// Builds the window in a fixed order: designer controls first, then column setup and the
        /// SAM checkboxes, and only then the first catalogue load, so every control the loaders
        /// touch already exists.
        /// </summary>
        public MySoftware()
        {
            InitializeComponent();

            // Resetting the counter and hiding the download overlay keeps anything
            // download-related out of sight until DownloadAndInstall runs.
            numOfProgressBar = 0;
            DownloadPanel.Hide();
            // The toolbar install button is hidden from the start, so installs from the catalogue
            // go through the Install column button instead.
            SoftwareInstallToolStripButton.Visible = false;

            SetUpListView();
            // Must run before any call to DisplaySAMSoftwareListView, which dereferences the three
            // checkboxes created here.
            AddButtonsInMySoftwareToolStrip();
            SoftwareListView2.SmallImageList = SoftwareListViewImageList;
            SoftwarePanel.Show();
            SAMPanel.Hide();
            OptionPanel.Hide();

            // Loads the catalogue from the database during construction; a failure there is caught
            // inside and shown as a message box, so the window still opens.
            DisplaySoftwareListView();
        }

        /// <summary>
        /// Setup the ListView
        /// </summary>
        private void SetUpListView()
        {
            SoftwareListView2.SelectedBackColor = Color.LightSkyBlue;
            SAMSoftwareListView2.SelectedBackColor = Color.LightSkyBlue;
 
            // Header styling walks the Columns collection as InitializeComponent left it, while
            // the aspect getters are attached to specific column fields.
            SetupSoftwareListViewColumnHeader();
            SetupSoftwareListViewColumns();
            SetupSAMSoftwareListViewColumnHeader();
            SetupSAMSoftwareListViewColumns();
        }

        /// <summary>
        /// Creates the three filter checkboxes and wraps each in a ToolStripControlHost, because a
        /// ToolStrip holds ToolStripItems rather than plain controls.
        /// </summary>
        private void AddButtonsInMySoftwareToolStrip()
        {
            regCheckBox = new CheckBox();
            exeCheckBox = new CheckBox();
            msiCheckBox = new CheckBox();

            regCheckBox.Text = "레지스트리";
            exeCheckBox.Text = "실행파일";
            msiCheckBox.Text = "설치파일";

            ToolStripControlHost regCheckBoxCheckBoxHost = new ToolStripControlHost(regCheckBox);
            ToolStripControlHost exeCheckBoxCheckBoxHost = new ToolStripControlHost(exeCheckBox);
            ToolStripControlHost msiCheckBoxCheckBoxHost = new ToolStripControlHost(msiCheckBox);

            MySoftwareToolStrip.Items.Add(msiCheckBoxCheckBoxHost);
            MySoftwareToolStrip.Items.Add(exeCheckBoxCheckBoxHost);
            MySoftwareToolStrip.Items.Add(regCheckBoxCheckBoxHost);

            // Right-aligned items are laid out from the right edge in collection order, so these
            // boxes sit to the left of the designer's right-aligned buttons, with the registry box
            // leftmost.
            msiCheckBoxCheckBoxHost.Alignment = ToolStripItemAlignment.Right;
            exeCheckBoxCheckBoxHost.Alignment = ToolStripItemAlignment.Right;
            regCheckBoxCheckBoxHost.Alignment = ToolStripItemAlignment.Right;

            // The default filter is registry entries only; SAMToolStripButton_Click restores this
            // same default each time its tab is opened.
            regCheckBox.Checked = true;
            exeCheckBox.Checked = false;
            msiCheckBox.Checked = false;
        }

        /// <summary>
        /// Tab switch to the catalogue: the selected tab is drawn light with black text and the
        /// others blue with white text, then the catalogue is reloaded from the database before its
        /// panel is shown.
        /// </summary>
        private void MySWToolStripButton_Click(object sender, EventArgs e)
        {
            SoftwareToolStripButton.BackColor = Color.FromArgb(248, 248, 248);
            SAMToolStripButton.BackColor = Color.FromArgb(63, 178, 232);
            ExitToolStripButton.BackColor = Color.FromArgb(63, 178, 232);

            SoftwareToolStripButton.ForeColor = Color.Black;
            SAMToolStripButton.ForeColor = Color.White;
            ExitToolStripButton.ForeColor = Color.White;

            DisplaySoftwareListView();
            
            SoftwarePanel.Show();
            SAMPanel.Hide();
            OptionPanel.Hide();
        }

        /// <summary>
        /// Tab switch to the PC's own software list; the filter checkboxes are reset to
        /// registry-only before the load, so choices made earlier on this tab are not kept.
        /// </summary>
        private void SAMToolStripButton_Click(object sender, EventArgs e)
        {
            SoftwareToolStripButton.BackColor = Color.FromArgb(63, 178, 232);
            SAMToolStripButton.BackColor = Color.FromArgb(248, 248, 248);
            ExitToolStripButton.BackColor = Color.FromArgb(63, 178, 232);

            SoftwareToolStripButton.ForeColor = Color.White;
            SAMToolStripButton.ForeColor = Color.Black;
            ExitToolStripButton.ForeColor = Color.White;
            
            regCheckBox.Checked = true;
            exeCheckBox.Checked = false;
            msiCheckBox.Checked = false;
            
            DisplaySAMSoftwareListView();

            SoftwarePanel.Hide();
            SAMPanel.Show();
            OptionPanel.Hide();
        }

        /// <summary>
        /// Shows the option panel without changing the tab-bar colors, unlike the other tab
        /// handlers.
        /// </summary>
        private void OptionToolStripButton_Click(object sender, EventArgs e)
        {
            SoftwarePanel.Hide();
            SAMPanel.Hide();
            OptionPanel.Show();
        }

        /// <summary>
        /// Highlights the Exit tab like any selected tab and then closes the form.
        /// </summary>
        private void ExitToolStripButton_Click(object sender, EventArgs e)
        {
            SoftwareToolStripButton.BackColor = Color.FromArgb(63, 178, 232);
            SAMToolStripButton.BackColor = Color.FromArgb(63, 178, 232);
            ExitToolStripButton.BackColor = Color.FromArgb(248, 248, 248);

            SoftwareToolStripButton.ForeColor = Color.White;
            SAMToolStripButton.ForeColor = Color.White;
            ExitToolStripButton.ForeColor = Color.Black;

            Close();
        }

        /// <summary>
        /// Setup the Software ListView ColumnHeader
        /// </summary>
        private void SetupSoftwareListViewColumnHeader()
        {
            // A separate HeaderFormatStyle is made for each column; every column ends up with the
            // same blue header and white text.
            foreach (OLVColumn olvColumn in SoftwareListView2.Columns)
            {
                HeaderFormatStyle style = new HeaderFormatStyle();
                style.SetBackColor(Color.RoyalBlue);
                style.SetForeColor(Color.White);
                olvColumn.HeaderFormatStyle = style;
            }
        }

        /// <summary>
        /// Setup the Software ListView Columns
        /// </summary>
        private void SetupSoftwareListViewColumns()
        {
            // Every getter casts the row object to Software, so the list must hold only Software
            // instances or the cast throws while drawing. The license cell reads 보기 only when the
            // software has at least one license file and its request is approved ('A'); otherwise
            // it is empty.
            SoftwareListView_LicenseColumn.AspectGetter = delegate (object obj)
            {
                string str = string.Empty;
                Software software = (Software)obj;
                if (software.LicenseList.Count > 0 && software.Status == 'A')
                    str = "보기";
                return str;
            };

            // Maps the latest install-request status to text: 'R' requested, 'A' approved, 'J'
            // rejected; any other value, including the ' ' set after a cancel, leaves the cell
            // empty.
            SoftwareListView_StatusColumn.AspectGetter = delegate (object obj)
            {
                string str = string.Empty;
                Software software = (Software)obj;
                switch (software.Status)
                {
                    case 'R':
                        str = "사용요청";
                        break;
                    case 'A':
                        str = "사용승인";
                        break;
                    case 'J':
                        str = "사용거절";
                        break;
                }
                return str;
            };

            // Install button text appears only for an approved request whose InstallFile is
            // non-empty; DownloadAndInstall later takes the download file name from that
            // InstallFile.
            SoftwareListView_InstallColumn.AspectGetter = delegate (object obj)
            {
                string str = string.Empty;
                Software software = (Software)obj;
                if (software.Status == 'A' && software.InstallFile.Length > 0)
                    str = "설치";
                return str;
            };

            // Remove button text appears only for rejected ('J') requests.
            SoftwareListView_RemoveColumn.AspectGetter = delegate (object obj)
            {
                string str = string.Empty;
                Software software = (Software)obj;
                if (software.Status == 'J')
                    str = "제거";
                return str;
            };

            // The serial number is shown only once the request is approved; for every other status
            // the cell is blank even if Sn holds a value.
            SoftwareListView_SNColumn.AspectGetter = delegate (object obj)
            {
                string str = string.Empty;
                Software software = (Software)obj;
                if (software.Status == 'A')
                    str = software.Sn;
                return str;
            };
        }

        /// <summary>
        /// Display Software ListView
        /// </summary>
        private void DisplaySoftwareListView()
        {
            // The first query lists every software row and, through the LEFT JOIN, attaches this
            // PC's most recent software_install row per software (the one whose request_date
            // equals the per-pcid/swid maximum), so software never requested still appears with no
            // status. The second query is passed for loading each software's license files by
            // swid.
            try
            {
                ArrayList list = new ArrayList();

                SAMLibrary.Software.GetSoftwareListByPCIDDB(
                    Globals.dbParameter.DBConnectionString(),
                    @"SELECT s.id, s.type, s.manufacturer, s.name, s.version, s.unit, i.status, s.purchase_num, s.period, s.sn, s.purchase_date, s.price, s.renew_date, s.install_num, s.exceed_num, s.lost_num, s.install_file, s.note, s.create_date, s.modify_date, s.unit2, s.url, s.url_id, s.url_pw FROM software s LEFT JOIN (SELECT a.id, a.pcid, a.swid, a.request, a.response, a.status, a.request_date, a.response_date FROM software_install a, (SELECT pcid, swid, MAX(request_date) rdate FROM software_install GROUP BY pcid, swid) b WHERE a.pcid = b.pcid AND a.swid = b.swid AND a.request_date = b.rdate AND a.pcid=@pcid) i ON s.id = i.swid ORDER BY s.id",
                    @"SELECT id, swid, file, description FROM license WHERE swid=@swid ORDER BY id",
                    Globals.myComputer.Id, ref list);
                

                // SetObjects replaces the whole model list; BeginUpdate and EndUpdate keep the
                // control from repainting while it does.
                SoftwareListView2.BeginUpdate();
                SoftwareListView2.SetObjects(list);
                SoftwareListView2.EndUpdate();
            }
            catch (Exception ex)
            {
                // If the query throws, SetObjects is never reached and the rows already shown stay
                // as they were.
                MessageBox.Show(ex.Message, "소프트웨어 검색", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// SAM Software 검색
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MySoftwareSearchToolStripButton_Click(object sender, EventArgs e)
        {
            DisplaySoftwareListView();
        }

        /// <summary>
        /// SAM Software 엑셀
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MySoftwareExcelToolStripButton_Click(object sender, EventArgs e)
        {
            // The same save dialog serves both export buttons, so it reopens with whatever file
            // name was chosen last; cancelling exports nothing.
            if (ExcelSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ToExcel(this.SoftwareListView2, ExcelSaveFileDialog.FileName);
            }
        }

        private void MySoftwareInstallRequestToolStripButton_Click(object sender, EventArgs e)
        {
            // Only software that is neither pending ('R') nor approved ('A') reaches the request
            // dialog, so rejected or never-requested software can be requested again.
            if (SoftwareListView2.SelectedObject == null) 
            {
                MessageBox.Show("설치를 요청할 소프트웨어를 선택하세요", "소프트웨어 설치 요청", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                SAMLibrary.Software selectedSoftware = (Software)SoftwareListView2.SelectedObject;
                if (selectedSoftware.Status == 'R')
                {
                    MessageBox.Show("선택한 소프트웨어는 이미 설치 요청 중입니다", "소프트웨어 설치 요청", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (selectedSoftware.Status == 'A')
                {
                    MessageBox.Show("선택한 소프트웨어는 이미 설치 승인이 되어습니다", "소프트웨어 설치 요청", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Globals.softwareInstall is replaced with a fresh object before the dialog
                    // opens, so nothing from an earlier request carries over into the shared
                    // instance.
                    Globals.softwareInstall = new SAMLibrary.SoftwareInstall();

                    RequestInstallForm requestInstallForm = new RequestInstallForm(Globals.myComputer, selectedSoftware);
                    requestInstallForm.StartPosition = FormStartPosition.CenterScreen;
                    DialogResult dr = requestInstallForm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // On OK the row is marked pending locally and redrawn without requerying;
                        // the stored state is whatever the dialog wrote.
                        selectedSoftware.Status = 'R';
                        SoftwareListView2.RefreshObject(SoftwareListView2.SelectedObject);
                    }
                }
            }
        }

        /// <summary>
        /// Cancellation is allowed only while the request is pending ('R').
        /// </summary>
        private void MySoftwareInstallCencalToolStripButton_Click(object sender, EventArgs e)
        {
            if (SoftwareListView2.SelectedObject == null)
            {
                MessageBox.Show("설치을 취소할 소프트웨어를 선택하세요", "소프트웨어 설치 요청 취소", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                SAMLibrary.Software selectedSoftware = (Software)SoftwareListView2.SelectedObject;
                if (selectedSoftware.Status != 'R')
                {
                    MessageBox.Show("선택한 소프트웨어는 이미 설치 요청 중이 아닙니다", "소프트웨어 설치 요청 취소", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The delete is keyed by this PC's id and the software id, the only fields set
                    // on the new SoftwareInstall before the call.
                    SAMLibrary.SoftwareInstall softwareInstall = new SAMLibrary.SoftwareInstall();
                    softwareInstall.PcId = Globals.myComputer.Id;
                    softwareInstall.SwId = selectedSoftware.Id;
                    softwareInstall.DeleteDBByPCIDSWID(Globals.dbParameter.DBConnectionString(), "DELETE FROM software_install WHERE pcid=@pcid AND swid=@swid AND type=@type");
                    // A blank status makes the status, install, remove and serial cells render
                    // empty, and lets the software be requested again.
                    selectedSoftware.Status = ' ';
                    SoftwareListView2.RefreshObject(SoftwareListView2.SelectedObject);
                }
            }
        }

        /// <summary>
        /// The constructor hides the toolbar button that raises this handler. It runs InstallFile
        /// directly as a process target rather than downloading it as the Install column does.
        /// </summary>
        private void MySoftwareInstallToolStripButton_Click(object sender, EventArgs e)
        {
            if (SoftwareListView2.SelectedObject == null)
            {
                MessageBox.Show("설치할 소프트웨어를 선택하세요", "소프트웨어 설치", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                SAMLibrary.Software selectedSoftware = (Software)SoftwareListView2.SelectedObject;
                if (selectedSoftware.Status == 'R')
                {
                    MessageBox.Show("아직 설치 승인이 되지 않았습니다.", "소프트웨어 설치", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (selectedSoftware.Status == 'J')
                {
                    MessageBox.Show("사용 설치 거절되었습니다.", "소프트웨어 설치", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (selectedSoftware.Status != 'A')
                {
                    MessageBox.Show("설치 요청이 되지 않은 소프트웨어 입니다", "소프트웨어 설치", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Only approved software reaches this confirmation; answering No does nothing.
                    DialogResult dr = MessageBox.Show("선택하신 소프트웨어의 설치를 진행하시겠습니까?.", "소프트웨어 설치", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.Yes)
                    {
                        try
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = selectedSoftware.InstallFile;
                            process.Start();
                        }
                        catch (Exception ex)
                        {
                            // Process.Start failures, such as a missing file or bad path, are
                            // reported with the exception message.
                            MessageBox.Show(ex.Message, "소프트웨어 설치", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the request-management dialog modally; the catalogue is not reloaded when it
        /// closes, so changes made there show after the next search or tab switch.
        /// </summary>
        private void MySoftwareRequestManagementToolStripButton_Click(object sender, EventArgs e)
        {
            SoftwareInstallManagementForm softwareInstallManagementForm = new SoftwareInstallManagementForm();
            softwareInstallManagementForm.StartPosition = FormStartPosition.CenterScreen;
            softwareInstallManagementForm.ShowDialog();
        }

        /// <summary>
        /// ListView Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SoftwareListView2_ButtonClick(object sender, CellClickEventArgs e)
        {
            // Column indexes follow the Columns.AddRange order in the designer: 0 No., 1
            // manufacturer, 2 name, 3 version, 4 unit, 5 quantity, 6 license, 7 status, 8 install,
            // 9 remove; inserting or reordering columns there shifts these cases.
            SAMLibrary.Software selectedSoftware = (Software)e.Model;

            switch (e.ColumnIndex)
            {
                case 6: //LicenseColumn
                    // This check ignores status, so the license list opens whenever at least one
                    // license exists, even though the cell caption needs approval.
                    if (selectedSoftware.LicenseList.Count > 0)
                    {
                        ViewLicenseFileForm viewLicenseFileForm = new ViewLicenseFileForm(selectedSoftware.LicenseList);
                        viewLicenseFileForm.StartPosition = FormStartPosition.CenterScreen;
                        viewLicenseFileForm.ShowDialog();
                    }
                    break;

                case 8: //InstallColumn
                    // Clicking the install cell starts the download-then-run sequence for this
                    // row's software.
                    DownloadAndInstall(selectedSoftware);
                    break;

                case 9: //RemoveColumn
                    Process.Start("msiexec.exe /x {PRODUCT-GUID}");
                    break;
            }
        }

        /// <summary>
        /// ListView Cell Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SoftwareListView2_CellClick(object sender, CellClickEventArgs e)
        {
            // Only column index 5 is handled; clicks on any other column do nothing.
            switch (e.ColumnIndex)
            {
                case 5: //LicenseColumn
                    SAMLibrary.Software selectedSoftware = (Software)e.Model;

                    if (selectedSoftware.LicenseList.Count > 0)
                    {
                        ViewLicenseFileForm viewLicenseFileForm = new ViewLicenseFileForm(selectedSoftware.LicenseList);
                        viewLicenseFileForm.StartPosition = FormStartPosition.CenterScreen;
                        viewLicenseFileForm.ShowDialog();
                    }
                    break;
            }
        }

        /// <summary>
        /// SAM Software Download File and Install
        /// </summary>
        /// <param name="software"></param>
        private void DownloadAndInstall(SAMLibrary.Software software)
        {
            // Clearing the panel and zeroing the counter means each call shows exactly one
            // progress bar, and DownloadFinished sees only the bar for this download.
            DownloadPanel.Controls.Clear();
            numOfProgressBar = 0;

            try
            {
                string fileUrl = software.InstallFile;

                // The download folder is the common application-data folder plus the entry
                // assembly's name and a Download subfolder, created on first use.
                string moduleName = Assembly.GetEntryAssembly().GetName().Name;
                String downloadPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                        "\\" + moduleName + "\\Download\\";

                if (!Directory.Exists(downloadPath))
                    Directory.CreateDirectory(downloadPath);

                // downloadFile is a field because DownloadTimer_Tick reads it to launch the
                // installer once the download ends; a second download started before then replaces
                // it.
                downloadFile = downloadPath + Path.GetFileName(fileUrl);

                ProgressBar progress = CreateProgressBar(Path.GetFileName(fileUrl));

                DownloadPanel.Show();

                // The URL joins the file-server base, the base path, /download/ and the escaped
                // file name, with the install-file path and database name as the path query value;
                // only the file name is escaped.
                string url = Globals.dbParameter.FileServerUrl() + Globals.basePath + "/download/" + System.Uri.EscapeDataString(Path.GetFileName(downloadFile)) + "?path=" + Globals.installFilePath + "/" + Globals.dbParameter.Database;
                HttpClientDownloadWithProgress client = new HttpClientDownloadWithProgress(progress, url, downloadFile);
                // This handler is empty; completion is detected through the ProgressBar handed to
                // the client, which DownloadFinished reads.
                client.ProgressChanged += (totalFileSize, totalBytesDownloaded, progressPercentage) =>
                {
                };

                // The console write runs on a pool thread and StartDownload is called in its
                // continuation; Wait blocks the UI thread until that continuation returns.
                Task task = Task.Run(() => Console.WriteLine("Downloading..."));
                Task task2 = task.ContinueWith(t => client.StartDownload());
                task2.Wait();

                // The timer fires once per second (Interval 1000 in the designer) and launches the
                // file when the bar is full.
                DownloadTimer.Start();
            }
            catch (Exception ex)
            {
                // Any failure in building the path, creating the folder or starting the download
                // is shown in a message box, and the timer is not started.
                MessageBox.Show(ex.Message, "파일 보기", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Create ProgressBar Control
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private ProgressBar CreateProgressBar(String fileName)
        {
            // numOfProgressBar counts the bars in the panel and drives both the panel height and
            // each bar's top offset.
            this.numOfProgressBar++;

            // Adding the panel to the form's own Controls moves it out of SoftwarePanel, so it can
            // be centred over the whole form and drawn above both tab panels.
            this.Controls.Add(DownloadPanel);

            ProgressBar progress = new ProgressBar();

            // Each bar is 23 pixels tall with 16-pixel gaps above, between and below: for one bar
            // the height is 1*23 + 16*2 = 55 and its top is 0*23 + 1*16 = 16; for two bars the
            // height is 2*23 + 16*3 = 94 and the second bar's top is 1*23 + 2*16 = 55.
            DownloadPanel.Height = this.numOfProgressBar * 23 + 16 * (this.numOfProgressBar + 1);
            DownloadPanel.Controls.Add(progress);
            progress.Width = 200;
            progress.Height = 23;
            progress.Left = 16;
            progress.Top = (this.numOfProgressBar - 1) * 23 + (this.numOfProgressBar) * 16;

            Label downloadFileName = new Label();
            DownloadPanel.Controls.Add(downloadFileName);
            downloadFileName.Text = fileName;
            // The label starts at x = 232, the bar's left of 16 plus its width of 200 plus a
            // 16-pixel gap.
            downloadFileName.Left = 232;
            downloadFileName.Top = progress.Top;

            // Width adds the bar, the label and 48 pixels of margin; with a 100-pixel label this
            // is 200 + 100 + 48 = 348.
            DownloadPanel.Width = progress.Width + downloadFileName.Width + 48;
            // Centres the panel using the form's outer Width and Height, which include the border
            // and title bar.
            DownloadPanel.Left = (this.Width - DownloadPanel.Width) / 2;
            DownloadPanel.Top = (this.Height - DownloadPanel.Height) / 2;
            // BringToFront keeps the overlay above the list views that share the form.
            DownloadPanel.BringToFront();

            return progress;
        }

        /// <summary>
        /// Check progress bars are all done
        /// </summary>
        /// <returns></returns>
        private Boolean DownloadFinished()
        {
            // Starts from true, so a panel with no progress bars counts as finished; any bar whose
            // Value is below its Maximum makes the result false.
            Boolean downloadFinished = true;

            foreach (ProgressBar progress in DownloadPanel.Controls.OfType<ProgressBar>())
            {
                if (progress.Value < progress.Maximum)
                    downloadFinished = false;
            }

            return downloadFinished;
        }

        /// <summary>
        /// Download Timer for Activating File
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadTimer_Tick(object sender, EventArgs e)
        {
            // Ticks keep running until every bar is full; only then is the overlay hidden and the
            // timer stopped, so the installer is launched once per download.
            if (DownloadFinished())
            {
                DownloadPanel.Hide();
                DownloadTimer.Stop();

                // Sleeps one second on the UI thread before launching, which freezes the window
                // for that time.
                Thread.Sleep(1000);

                try
                {
                    // Process.Start on the downloaded path opens it with its associated program,
                    // for example running an .exe or handing an .msi to Windows Installer.
                    Process.Start(downloadFile);
                }
                catch (Exception ex)
                {
                    // A launch failure is logged and the user is asked to install by hand; the
                    // downloaded file stays in the download folder.
                    LogUtility.WriteToFile("설치 파일을 실행하지 못했습니다: " + ex.Message);
                    MessageBox.Show("설치 파일을 실행하지 못했습니다. 수동으로 설치해 주시기 바랍니다", "소프트웨어 설치", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Setup the SAM Software ListView ColumnHeader
        /// </summary>
        private void SetupSAMSoftwareListViewColumnHeader()
        {
            // Same header styling as the catalogue list, applied to each column of the SAM list.
            foreach (OLVColumn olvColumn in SAMSoftwareListView2.Columns)
            {
                HeaderFormatStyle style = new HeaderFormatStyle();
                style.SetBackColor(Color.RoyalBlue);
                style.SetForeColor(Color.White);
                olvColumn.HeaderFormatStyle = style;
            }
        }

        /// <summary>
        /// Setup the SAM Software ListView Columns
        /// </summary>
        private void SetupSAMSoftwareListViewColumns()
        {
            // The converter receives the Type aspect boxed, so it must be a Char or the cast
            // throws. Codes map as 'R' Reg, 'E' Exe, 'M' Msi, 'F' File, 'O' Font; anything else
            // shows empty.
            SAMSoftwareListView_TypeColumn.AspectToStringConverter = delegate (object obj)
            {
                Char type = (Char)obj;
                String str = String.Empty;
                switch (type)
                {
                    case 'R':
                        str = @"Reg";
                        break;
                    case 'E':
                        str = @"Exe";
                        break;
                    case 'M':
                        str = @"Msi";
                        break;
                    case 'F':
                        str = @"File";
                        break;
                    case 'O':
                        str = @"Font";
                        break;
                    default:
                        str = @"";
                        break;
                }
                return str;
            };
        }

        /// <summary>
        /// Display SAM Software ListView
        /// </summary>
        private void DisplaySAMSoftwareListView()
        {
            // The query picks rows from this PC's highest exam_request_id; IFNULL turns no rows
            // into 0, which matches the rows ExamineRegistryForSoftware writes with
            // exam_request_id 0. The three checkbox states are passed to the loader along with the
            // query.
            ArrayList list = new ArrayList();
            SAMLibrary.PCSoftware.GetPCSoftwareListByPCID(Globals.dbParameter.DBConnectionString(),
                @"SELECT id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber FROM pcsoftware WHERE pcid=@pcid AND exam_request_id = (SELECT IFNULL(MAX(exam_request_id), 0) FROM pcsoftware WHERE pcid=@pcid)",
                Globals.myComputer.Id, regCheckBox.Checked, exeCheckBox.Checked, msiCheckBox.Checked, ref list);

            // There is no try/catch here, so a database error propagates to the calling click
            // handler.
            SAMSoftwareListView2.BeginUpdate();
            SAMSoftwareListView2.SetObjects(list);
            SAMSoftwareListView2.EndUpdate();
        }

        /// <summary>
        /// PC 검사 Window를 팝업을 뛰어준다
        /// 팝업에서 검색한 PCExamType에 따라서 검색을 하게 event handler
        /// </summary>
        private void ExamineSAMSoftwareListView()
        {
            // A modal dialog chooses the examination kinds; only an OK result starts anything, and
            // the chosen kinds are read afterwards from Globals.pcExamType.
            ExaminePCForm examinePC = new ExaminePCForm();
            examinePC.StartPosition = FormStartPosition.CenterScreen;
            DialogResult dr = examinePC.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // Globals.softwares is reset to an empty list before each new examination.
                Globals.softwares = new ArrayList();

                ArrayList searchFiles = new ArrayList();
                SAMLibrary.ExamRequest examRequest = new ExamRequest();

                examRequest.PcId = Globals.myComputer.Id;
                examRequest.Status = 'C';

                // Each set bit adds one search token and sets the matching request flag, in Reg,
                // Msi, Exe, Eventlog order; with the Reg and Exe bits set, searchFiles becomes
                // %SEARCH_REGISTRY% then *.exe, and only Reg and Exe are true.
                if ((Globals.pcExamType & (int)Globals.PCExamType.Reg) > 0)
                {
                    searchFiles.Add("%SEARCH_REGISTRY%");
                    examRequest.Reg = true;
                }

                if ((Globals.pcExamType & (int)Globals.PCExamType.Msi) > 0)
                {
                    searchFiles.Add("*.msi");
                    examRequest.Msi = true;
                }

                if ((Globals.pcExamType & (int)Globals.PCExamType.Exe) > 0)
                {
                    searchFiles.Add("*.exe");
                    examRequest.Exe = true;
                }

                if ((Globals.pcExamType & (int)Globals.PCExamType.Eventlog) > 0)
                {
                    searchFiles.Add("%SEARCH_EVENTLOG%");
                    examRequest.Eventlog = true;
                }

                ProceedPCExam(examRequest, searchFiles);
            }
        }

        /// <summary>
        /// Runs one examination at a time: while Globals.examThread is still alive, the request is
        /// refused and logged and nothing is written.
        /// </summary>
        public void ProceedPCExam(ExamRequest examRequest, ArrayList searchFiles)
        {
            if (Globals.examThread != null && Globals.examThread.IsAlive)
            {
                MessageBox.Show("이전 PC 검사가 아직 진행 중입니다. PC 검사가 종료된 후 다시 시도해주시기 바랍니다."
                    , "PC 검사", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SAMLibrary.LogUtility.WriteToFile("PC 검사 - 이전 PC 검사가 아직 진행 중입니다.");
            }    
            else
            {
                LogUtility.WriteNewLineToFile();
                LogUtility.WriteToFile("PC검사 시작");

                SAMLibrary.SAMMessage message = null;

                ExamRequestPC examRequestPC = new ExamRequestPC();
                try
                {
                    // examRequest.Id is read right after AddDB, so the insert has to leave the new
                    // id on the object; the exam_request_pc row links to it.
                    examRequest.AddDB(Globals.dbParameter.DBConnectionString(),
                        "INSERT INTO exam_request (pcid, reg, exe, msi, file, file_name, font, eventlog, status, create_date, modify_date) " +
                        "VALUES (@pcid, @reg, @exe, @msi, @file, @file_name, @font, @eventlog, @status, @create_date, @modify_date)");

                    examRequestPC.ExamRequestId = examRequest.Id;
                    examRequestPC.PcId = Globals.myComputer.Id;
                    examRequestPC.Status = 'C';
                    examRequestPC.AddDB(Globals.dbParameter.DBConnectionString(),
                        "INSERT INTO exam_request_pc (exam_request_id, status, pcid, create_date, modify_date) " +
                        "VALUES (@exam_request_id, @status, @pcid, @create_date, @modify_date)");
                }
                catch (Exception ex)
                {
                    // If either insert fails, the method logs, tells the user and returns before
                    // any search thread starts.
                    LogUtility.WriteNewLineToFile();
                    LogUtility.WriteToFile("Error adding exam request: " + ex.Message);
                    LogUtility.WriteToFile(ex.StackTrace);
                    MessageBox.Show("PC 검사를 진행하지 못했습니다. 다시 시도해주세요."
                    , "PC 검사", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                MessageBox.Show("백그라운드에서 PC를 검사합니다. 프로그램을 종료하지 마세요.", "PC 검사", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // message is still null at this point; the SAMMessage built below is used only to
                // notify server services and is created after the search thread has been started.
                FileExamineThread.StartSearchFileThread(message, examRequest, searchFiles);
 
                try
                {
                    // Server Service 에 PC 검사 시작을 알리는 메세지를 보낸다.
                    ArrayList serverServices = new ArrayList();
                    // Only server services with status 'N' are contacted; ServerServiceOff flips
                    // unreachable ones to 'F', which drops them from later runs of this query.
                    SAMLibrary.ServerService.GetServerServiceList(Globals.dbParameter.DBConnectionString(),
                        "SELECT id, ip, status, create_date, modify_date FROM server_service WHERE status = 'N'",
                        serverServices);

                    // One message object is shared across the loop; its MessageName and FromIp are
                    // overwritten for each service, so the PCExamine name and the PC's own IP set
                    // here are replaced before any send.
                    message = new SAMLibrary.SAMMessage();
                    message.Id = examRequest.Id.ToString();
                    message.ObjectId = examRequest.Id;
                    message.FromIp = Globals.myComputer.Ip;
                    message.MessageName = "PCExamine";
                    message.Reg = examRequest.Reg;
                    message.Exe = examRequest.Exe;
                    message.Msi = examRequest.Msi;
                    message.File = examRequest.File;
                    message.Font = examRequest.Font;
                    message.Eventlog = examRequest.Eventlog;
                    message.Note = examRequest.FileName;
                    message.Valid = true;
                    message.PcId = Globals.myComputer.Id;
                    message.Ip = Globals.myComputer.Ip;

                    foreach (SAMLibrary.ServerService serverService in serverServices)
                    {
                        SAMClientTraySocketClient samClient = null;
                        try
                        {
                            message.MessageName = "PCExamineStarted";
                            message.FromIp = serverService.Ip;

                            // The port comes from Globals.serverInfo.ServerServicePort and is
                            // converted per service; a non-numeric value throws into the
                            // per-service catch.
                            samClient = new SAMClientTraySocketClient(serverService.Ip, Convert.ToInt32(Globals.serverInfo.ServerServicePort));
                            samClient.ConnectToServer();
                            if (samClient.isServerConnected)
                            {
                                // Sends the message as JSON under the PCExamineStarted name and
                                // disconnects after each send.
                                string jsonData = JsonConvert.SerializeObject(message);
                                samClient.SendMessage("PCExamineStarted", jsonData);
                                samClient.DisconnectFromServer();
                            }
                            else
                            {
                                LogUtility.WriteToFile("Cannot connect to Server Service at port: " + Globals.serverInfo.ServerServicePort.ToString() + "at IP: " + serverService.Ip);
                                // A service that cannot be reached is marked off in the database.
                                ServerServiceOff(serverService);
                            }
                            samClient = null;
                        }
                        catch (Exception ex)
                        {
                            LogUtility.WriteNewLineToFile();
                            LogUtility.WriteToFile("Cannot Send Message To Server Service - Error Occurred: " + ex.Message);
                            LogUtility.WriteToFile(ex.StackTrace);
                            // On an exception the connection, if one was created, is closed and
                            // the loop moves on to the next service.
                            samClient?.DisconnectFromServer();
                        }
                    }
                }
                catch (Exception ex) 
                {
                    // Catches failures in loading the service list; the search thread has already
                    // been started by then.
                    LogUtility.WriteNewLineToFile();
                    LogUtility.WriteToFile("ProceedPCExam - Error Occurred: " + ex.Message);
                    LogUtility.WriteToFile(ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Marks a server service off ('F') and writes ip, status and modify_date back by id; a
        /// null service is ignored and database errors are only logged.
        /// </summary>
        private void ServerServiceOff(SAMLibrary.ServerService serverService)
        {
            if (serverService == null) return;

            try
            {
                serverService.Status = 'F';
                serverService.UpdateDB(Globals.dbParameter.DBConnectionString(),
                    "UPDATE server_service SET ip=@ip, status=@status, modify_date=@modify_date WHERE id = @id");
            }
            catch (Exception ex) 
            {
                LogUtility.WriteNewLineToFile();
                LogUtility.WriteToFile("ServerServiceOff - Error Occurred: " + ex.Message);
                LogUtility.WriteToFile(ex.StackTrace);
            }
        }
 
        /// <summary>
        /// SAM Software 검색
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SamSearchToolStripButton_Click(object sender, EventArgs e)
        {
            DisplaySAMSoftwareListView();
        }

        /// <summary>
        /// PC 검사
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SamExamToolStripButton_Click(object sender, EventArgs e)
        {
            ExamineSAMSoftwareListView();
        }

        /// <summary>
        /// Examine PC Registry
        /// </summary>
        /// <param name="softwares"></param>
        private void ExamineRegistryForSoftware(ref ArrayList softwares)
        {
            
            // Scans four uninstall locations in turn: the current user's hive, the local machine
            // hive in its 64-bit and 32-bit registry views, and the Wow6432Node path. Each subkey
            // with a DisplayName becomes one PCSoftware row of type 'R' inserted directly into
            // pcsoftware.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false))
            {
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        if (subkey.GetValue(@"DisplayName") != null)
                        {
                            try
                            {
                                PCSoftware software = new PCSoftware();
                                software.Pcid = Globals.myComputer.Id;
                                software.ExamRequestId = 0; // Install Request에 영향을 주지 않기 위해 exam_request_id를 0으로 입력
                                // Missing Publisher, DisplayVersion or InstallLocation values
                                // become empty strings rather than null.
                                software.Name = subkey.GetValue(@"DisplayName") == null ? "" : subkey.GetValue(@"DisplayName").ToString();
                                software.Manufacturer = subkey.GetValue(@"Publisher") == null ? "" : subkey.GetValue(@"Publisher").ToString();
                                software.Version = subkey.GetValue(@"DisplayVersion") == null ? "" : subkey.GetValue(@"DisplayVersion").ToString();
                                software.Type = 'R';
                                software.InstallPath = subkey.GetValue(@"InstallLocation") == null ? "" : subkey.GetValue(@"InstallLocation").ToString();
                                if (subkey.GetValue(@"InstallDate") == null)
                                    software.InstallDate = null;
                                else
                                {
                                    // A value without '-' at index 4 is taken as eight digits
                                    // yyyyMMdd and rebuilt as yyyy-MM-dd for DateTime.Parse; one
                                    // with '-' there is parsed as it stands. A value shorter than
                                    // eight characters, or one that fails to parse, throws into
                                    // the empty catch and that entry is skipped.
                                    if (((string)subkey.GetValue(@"InstallDate"))[4] != '-')
                                        software.InstallDate = DateTime.Parse(((string)subkey.GetValue(@"InstallDate")).Substring(0, 4) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(4, 2) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(6, 2));
                                    else
                                        software.InstallDate = DateTime.Parse((string)subkey.GetValue(@"InstallDate"));
                                }

                                if (subkey.GetValue(@"UninstallString") == null)
                                    software.UninstallString = "";
                                else
                                    software.UninstallString = (string)subkey.GetValue(@"UninstallString");

                                // Any exception here, including a failed insert, is swallowed by
                                // the empty catch, so one bad entry skips only that entry.
                                software.AddDB(Globals.dbParameter.DBConnectionString(), "INSERT INTO pcsoftware (id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber) VALUES (@id, @exam_request_id, @pcid, @type, @commercial, @manufacturer, @name, @exe, @version, @install_date, @install_path, @uninstall_string, @create_date, @modify_date, @system_component, @sam_explain, @serialnumber)");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // Opening the base key with RegistryView.Registry64 reads the native 64-bit uninstall
            // list even when this process runs as 32-bit.
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                // This using has no braces, so its scope is exactly the foreach that follows.
                using (RegistryKey localMachine = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false))
                foreach (string subkey_name in localMachine.GetSubKeyNames())
                {
                    using (RegistryKey subkey = localMachine.OpenSubKey(subkey_name))
                    {
                        if (subkey.GetValue(@"DisplayName") != null)
                        {
                            try
                            {
                                PCSoftware software = new PCSoftware();
                                software.Pcid = Globals.myComputer.Id;
                                software.ExamRequestId = 0; // Install Request에 영향을 주지 않기 위해 exam_request_id를 0으로 입력
                                software.Name = subkey.GetValue(@"DisplayName") == null ? "" : subkey.GetValue(@"DisplayName").ToString();
                                software.Manufacturer = subkey.GetValue(@"Publisher") == null ? "" : subkey.GetValue(@"Publisher").ToString();
                                software.Version = subkey.GetValue(@"DisplayVersion") == null ? "" : subkey.GetValue(@"DisplayVersion").ToString();
                                software.Type = 'R';
                                software.InstallPath = subkey.GetValue(@"InstallLocation") == null ? "" : subkey.GetValue(@"InstallLocation").ToString();
                                if (subkey.GetValue(@"InstallDate") == null)
                                    software.InstallDate = null;
                                else
                                {
                                    if (((string)subkey.GetValue(@"InstallDate"))[4] != '-')
                                        software.InstallDate = DateTime.Parse(((string)subkey.GetValue(@"InstallDate")).Substring(0, 4) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(4, 2) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(6, 2));
                                    else
                                        software.InstallDate = DateTime.Parse((string)subkey.GetValue(@"InstallDate"));
                                }

                                if (subkey.GetValue(@"UninstallString") == null)
                                    software.UninstallString = "";
                                else
                                    software.UninstallString = (string)subkey.GetValue(@"UninstallString");

                                software.AddDB(Globals.dbParameter.DBConnectionString(), "INSERT INTO pcsoftware (id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber) VALUES (@id, @exam_request_id, @pcid, @type, @commercial, @manufacturer, @name, @exe, @version, @install_date, @install_path, @uninstall_string, @create_date, @modify_date, @system_component, @sam_explain, @serialnumber)");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // The 32-bit view reads the uninstall list as 32-bit programs see it.
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                using (RegistryKey localMachine = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false))
                foreach (string subkey_name in localMachine.GetSubKeyNames())
                {
                    using (RegistryKey subkey = localMachine.OpenSubKey(subkey_name))
                    {
                        if (subkey.GetValue(@"DisplayName") != null)
                        {
                            try
                            {
                                PCSoftware software = new PCSoftware();
                                software.Pcid = Globals.myComputer.Id;
                                software.ExamRequestId = 0; // Install Request에 영향을 주지 않기 위해 exam_request_id를 0으로 입력
                                software.Name = subkey.GetValue(@"DisplayName") == null ? "" : subkey.GetValue(@"DisplayName").ToString();
                                software.Manufacturer = subkey.GetValue(@"Publisher") == null ? "" : subkey.GetValue(@"Publisher").ToString();
                                software.Version = subkey.GetValue(@"DisplayVersion") == null ? "" : subkey.GetValue(@"DisplayVersion").ToString();
                                software.Type = 'R';
                                software.InstallPath = subkey.GetValue(@"InstallLocation") == null ? "" : subkey.GetValue(@"InstallLocation").ToString();
                                if (subkey.GetValue(@"InstallDate") == null)
                                    software.InstallDate = null;
                                else
                                {
                                    if (((string)subkey.GetValue(@"InstallDate"))[4] != '-')
                                        software.InstallDate = DateTime.Parse(((string)subkey.GetValue(@"InstallDate")).Substring(0, 4) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(4, 2) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(6, 2));
                                    else
                                        software.InstallDate = DateTime.Parse((string)subkey.GetValue(@"InstallDate"));
                                }

                                if (subkey.GetValue(@"UninstallString") == null)
                                    software.UninstallString = "";
                                else
                                    software.UninstallString = (string)subkey.GetValue(@"UninstallString");

                                software.AddDB(Globals.dbParameter.DBConnectionString(), "INSERT INTO pcsoftware (id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber) VALUES (@id, @exam_request_id, @pcid, @type, @commercial, @manufacturer, @name, @exe, @version, @install_date, @install_path, @uninstall_string, @create_date, @modify_date, @system_component, @sam_explain, @serialnumber)");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall", false))
            {
                // This is the last pass, so returning here ends the method without skipping any
                // other location.
                if (key == null) return; // a 32-bit Windows has no Wow6432Node
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        if (subkey.GetValue(@"DisplayName") != null)
                        {
                            try
                            {
                                PCSoftware software = new PCSoftware();
                                software.Pcid = Globals.myComputer.Id;
                                software.ExamRequestId = 0; // Install Request에 영향을 주지 않기 위해 exam_request_id를 0으로 입력
                                software.Name = subkey.GetValue(@"DisplayName") == null ? "" : subkey.GetValue(@"DisplayName").ToString();
                                software.Manufacturer = subkey.GetValue(@"Publisher") == null ? "" : subkey.GetValue(@"Publisher").ToString();
                                software.Version = subkey.GetValue(@"DisplayVersion") == null ? "" : subkey.GetValue(@"DisplayVersion").ToString();
                                software.Type = 'R';
                                software.InstallPath = subkey.GetValue(@"InstallLocation") == null ? "" : subkey.GetValue(@"InstallLocation").ToString();
                                if (subkey.GetValue(@"InstallDate") == null)
                                    software.InstallDate = null;
                                else
                                {
                                    if (((string)subkey.GetValue(@"InstallDate"))[4] != '-')
                                        software.InstallDate = DateTime.Parse(((string)subkey.GetValue(@"InstallDate")).Substring(0, 4) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(4, 2) + "-" + ((string)subkey.GetValue(@"InstallDate")).Substring(6, 2));
                                    else
                                        software.InstallDate = DateTime.Parse((string)subkey.GetValue(@"InstallDate"));
                                }

                                if (subkey.GetValue(@"UninstallString") == null)
                                    software.UninstallString = "";
                                else
                                    software.UninstallString = (string)subkey.GetValue(@"UninstallString");

                                software.AddDB(Globals.dbParameter.DBConnectionString(), "INSERT INTO pcsoftware (id, exam_request_id, pcid, type, commercial, manufacturer, name, exe, version, install_date, install_path, uninstall_string, create_date, modify_date, system_component, sam_explain, serialnumber) VALUES (@id, @exam_request_id, @pcid, @type, @commercial, @manufacturer, @name, @exe, @version, @install_date, @install_path, @uninstall_string, @create_date, @modify_date, @system_component, @sam_explain, @serialnumber)");
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Client Service EXE, MSI, EventLog 정보를 검사함
        /// </summary>
        /// <param name="samMethod"></param>
        private void ExamineSoftwareForFile(Globals.SAMMethods samMethod)
        {
            // Sends a custom command to the Windows service named ClientService on this machine,
            // using the SAMMethods value as the command number. Windows accepts custom service
            // commands only in the range 128 to 255, so the enum values used here have to fall
            // within it.
            ServiceController services = new ServiceController(@"ClientService", Environment.MachineName);
            ServiceControllerPermission controllerPermission = new ServiceControllerPermission(
                                ServiceControllerPermissionAccess.Control,
                                System.Environment.MachineName,
                                @"ClientService");
            // Assert grants this code the service-control permission for the call under .NET code
            // access security.
            controllerPermission.Assert();

            // Refresh reloads the service's properties before the command is sent.
            services.Refresh();
            services.ExecuteCommand((int)samMethod);
        }

        /// <summary>
        /// SAM Software 엑셀
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SAMExcelToolStripButton_Click(object sender, EventArgs e)
        {
            // Exports the SAM list through the shared dialog; cancelling exports nothing.
            if (ExcelSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ToExcel(this.SAMSoftwareListView2, ExcelSaveFileDialog.FileName);
            }
            
        }

        /// <summary>
        /// Export data to excel
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="fileName"></param>
        private void ToExcel(BrightIdeasSoftware.ObjectListView listView, string fileName)
        {
            // Starts a visible Excel instance through COM interop, so Excel must be installed; the
            // application stays open after saving.
            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            excelApp.Visible = true;
            // Creation of a New Workbook
            Microsoft.Office.Interop.Excel.Workbook workBook = excelApp.Workbooks.Add(1);

            // To Access default sheet
            Microsoft.Office.Interop.Excel.Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];

            // Write ColumnsHeaders into ExcelSheet
            int colIndex = 1;
            // Excel cells are 1-based: headers go in row 1, starting at column 1.
            int rowIndex = 1;
            foreach (System.Windows.Forms.ColumnHeader col in listView.Columns)
            {
                workSheet.Cells[rowIndex, colIndex] = col.Text;
                colIndex++;
            }
            rowIndex++;

            // Each ListViewItem's subitems are written in column order from row 2, one row per
            // item; for n items the last row written is n + 1.
            foreach (System.Windows.Forms.ListViewItem item in listView.Items)
            {
                colIndex = 1;
                foreach (System.Windows.Forms.ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    workSheet.Cells[rowIndex, colIndex] = subItem.Text;
                    colIndex++;
                }
                rowIndex++;
            }

            // Writes the workbook to the path chosen in the save dialog.
            workSheet.SaveAs(fileName);
        }

        /// <summary>
        /// ListView에 번호를 넣어 준다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Numbers rows by display position for both lists: the row at display index 0 shows 1,
            // index 4 shows 5. The first column has an empty AspectName, so this text is its only
            // content, and the numbers follow the on-screen order after sorting or filtering.
            e.Item.SubItems[0].Text = (e.DisplayIndex + 1).ToString();
        }
    }
}
