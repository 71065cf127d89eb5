/*
 * Lists the given licences by their LicenseFile name. On the button or a double-click, it
 * downloads the chosen file from the file server's licence folder and opens it through
 * ReadMessageForm's shared download and open methods.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// A software's licence files; a chosen one is downloaded from the file server and opened.
    /// </summary>
    public class ViewLicenseFileForm : Form
    {
        private ListBox LicenseListBox;
        private Button OpenFileButton;
        private Button CloseButton;
        private ProgressBar DownloadProgressBar;

        public ViewLicenseFileForm(ArrayList licenses)
        {
            InitializeComponent();
            // Each item must be a License; any other type in the ArrayList throws an
            // InvalidCastException here.
            foreach (License license in licenses)
                LicenseListBox.Items.Add(license);
        }

        private async void OpenFileButton_Click(object sender, EventArgs e)
        {
            License license = LicenseListBox.SelectedItem as License;
            if (license == null)
            {
                MessageBox.Show("열 라이센스 파일을 선택하세요", "라이센스 파일", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // LicenseFile is both the shown name and the download name, and only its last path
                // segment is used.
                ReadMessageForm.OpenFile(await ReadMessageForm.DownloadFile(DownloadProgressBar, license.LicenseFile, Globals.licenseFilePath));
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
            this.LicenseListBox = new System.Windows.Forms.ListBox();
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // LicenseListBox
            // 
            this.LicenseListBox.DisplayMember = "LicenseFile";
            this.LicenseListBox.Location = new System.Drawing.Point(12, 12);
            this.LicenseListBox.Name = "LicenseListBox";
            this.LicenseListBox.Size = new System.Drawing.Size(340, 134);
            this.LicenseListBox.DoubleClick += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.Location = new System.Drawing.Point(364, 12);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(108, 30);
            this.OpenFileButton.Text = "파일 열기";
            this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Location = new System.Drawing.Point(12, 156);
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(340, 23);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(364, 152);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(108, 30);
            this.CloseButton.Text = "닫기";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ViewLicenseFileForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 194);
            this.Controls.Add(this.LicenseListBox);
            this.Controls.Add(this.OpenFileButton);
            this.Controls.Add(this.DownloadProgressBar);
            this.Controls.Add(this.CloseButton);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ViewLicenseFileForm";
            this.Text = "라이센스 파일";
            this.ResumeLayout(false);
        }
    }
}
