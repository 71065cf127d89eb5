/*
 * Shows a message's text and its attached files. Picking a file with the button or a double-click
 * downloads it from the file server into a local download folder, then opens it with the program
 * registered for its type. ViewLicenseFileForm calls the same static DownloadFile and OpenFile. A
 * failed download reaches the user as a message box, while a file that cannot be opened is only
 * logged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using SAMLibrary;
using Message = SAMLibrary.Message;

namespace SamClientTray
{
    /// <summary>
    /// Shows one message with its files; a chosen file is downloaded from the file server and opened.
    /// </summary>
    public class ReadMessageForm : Form
    {
        private TextBox MessageTextBox;
        private ListBox FileListBox;
        private Button OpenFileButton;
        private Button CloseButton;
        private ProgressBar DownloadProgressBar;

        public ReadMessageForm(Message message)
        {
            InitializeComponent();
            MessageTextBox.Text = message.Msg;
            foreach (MessageFile file in message.FileList)
                FileListBox.Items.Add(file);
        }

        /// <summary>
        /// Downloads a file of the file server's folder serverPath (below the database's name) into
        /// the download folder, as MySoftware.DownloadAndInstall does, and returns its local path.
        /// </summary>
        internal static async Task<string> DownloadFile(ProgressBar progress, string fileName, string serverPath)
        {
            string moduleName = Assembly.GetEntryAssembly().GetName().Name;
            // The folder sits under CommonApplicationData and is named after the entry assembly,
            // so all callers and all users of the PC share it.
            String downloadPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                    "\\" + moduleName + "\\Download\\";
            if (!Directory.Exists(downloadPath))
                Directory.CreateDirectory(downloadPath);

            string downloadFile = downloadPath + Path.GetFileName(fileName);
            // Only the last segment of fileName is used, and it is escaped in the url. The query
            // folder is serverPath followed by the database name: serverPath "files" and database
            // "db1" give ?path=files/db1.
            string url = Globals.dbParameter.FileServerUrl() + Globals.basePath + "/download/" + System.Uri.EscapeDataString(Path.GetFileName(fileName)) + "?path=" + serverPath + "/" + Globals.dbParameter.Database;
            using (HttpClientDownloadWithProgress client = new HttpClientDownloadWithProgress(progress, url, downloadFile))
            {
                await client.StartDownload();
            }
            return downloadFile;
        }

        /// <summary>
        /// Opens a downloaded file with the program registered for it.
        /// </summary>
        internal static void OpenFile(string path)
        {
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                LogUtility.WriteToFile("Cannot open " + path + ": " + ex.Message);
            }
        }

        private async void OpenFileButton_Click(object sender, EventArgs e)
        {
            MessageFile file = FileListBox.SelectedItem as MessageFile;
            // This handler is also reached by a double-click on the list, which may leave nothing
            // selected.
            if (file == null)
            {
                MessageBox.Show("열 파일을 선택하세요", "메시지 보기", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only download errors get here, because OpenFile catches its own.
            try
            {
                OpenFile(await DownloadFile(DownloadProgressBar, file.Name, Globals.messageFilePath));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "파일 보기", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.MessageTextBox = new System.Windows.Forms.TextBox();
            this.FileListBox = new System.Windows.Forms.ListBox();
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // MessageTextBox
            // 
            this.MessageTextBox.Location = new System.Drawing.Point(12, 12);
            this.MessageTextBox.Multiline = true;
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.ReadOnly = true;
            this.MessageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MessageTextBox.Size = new System.Drawing.Size(460, 180);
            // 
            // FileListBox
            // 
            this.FileListBox.Location = new System.Drawing.Point(12, 204);
            this.FileListBox.Name = "FileListBox";
            this.FileListBox.Size = new System.Drawing.Size(340, 94);
            this.FileListBox.DoubleClick += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.Location = new System.Drawing.Point(364, 204);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(108, 30);
            this.OpenFileButton.Text = "파일 열기";
            this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Location = new System.Drawing.Point(12, 306);
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(340, 23);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(364, 302);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(108, 30);
            this.CloseButton.Text = "닫기";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ReadMessageForm
            // 
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(484, 341);
            this.Controls.Add(this.MessageTextBox);
            this.Controls.Add(this.FileListBox);
            this.Controls.Add(this.OpenFileButton);
            this.Controls.Add(this.DownloadProgressBar);
            this.Controls.Add(this.CloseButton);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ReadMessageForm";
            this.Text = "메시지 읽기";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
