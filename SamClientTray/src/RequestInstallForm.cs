/*
 * Collects a reason for installing one software on this PC and, on OK, writes it to the database
 * as a new install request. The dialog closes with OK only when the insert succeeds; otherwise it
 * stays open and shows an error box.
 */
using System;
using System.Windows.Forms;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// An install request of this PC for one software: the software shown, the reason asked.
    /// </summary>
    public class RequestInstallForm : Form
    {
        private Computer computer;
        private Software software;
        private Label SoftwareLabel;
        private Label RequestLabel;
        private TextBox RequestTextBox;
        private Button OkButton;
        private Button CancelRequestButton;

        public RequestInstallForm(Computer computer, Software software)
        {
            InitializeComponent();
            this.computer = computer;
            this.software = software;
            SoftwareLabel.Text = software.Manufacturer + " " + software.Name + " " + software.Version;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The shared Globals.softwareInstall object is filled in place rather than a new one
            // created, so its fields keep this request's values after the form closes.
            SoftwareInstall install = Globals.softwareInstall;
            install.PcId = computer.Id;
            install.SwId = software.Id;
            install.Type = 'R';
            // Status 'R' is the code SoftwareInstallManagementForm shows as a use request.
            install.Status = 'R';
            install.Request = RequestTextBox.Text;
            install.RequestDate = DateTime.Now;

            try
            {
                install.AddDB(Globals.dbParameter.DBConnectionString(), Query.SOFTWARE_INSTALL_ADD);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "소프트웨어 설치 요청", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CancelRequestButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.SoftwareLabel = new System.Windows.Forms.Label();
            this.RequestLabel = new System.Windows.Forms.Label();
            this.RequestTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelRequestButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SoftwareLabel
            // 
            this.SoftwareLabel.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.SoftwareLabel.Location = new System.Drawing.Point(16, 16);
            this.SoftwareLabel.Name = "SoftwareLabel";
            this.SoftwareLabel.Size = new System.Drawing.Size(384, 24);
            // 
            // RequestLabel
            // 
            this.RequestLabel.Location = new System.Drawing.Point(16, 52);
            this.RequestLabel.Name = "RequestLabel";
            this.RequestLabel.Size = new System.Drawing.Size(384, 20);
            this.RequestLabel.Text = "요청 사유";
            // 
            // RequestTextBox
            // 
            this.RequestTextBox.Location = new System.Drawing.Point(16, 76);
            this.RequestTextBox.Multiline = true;
            this.RequestTextBox.Name = "RequestTextBox";
            this.RequestTextBox.Size = new System.Drawing.Size(384, 100);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(184, 190);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(104, 32);
            this.OkButton.Text = "요청";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelRequestButton
            // 
            this.CancelRequestButton.Location = new System.Drawing.Point(296, 190);
            this.CancelRequestButton.Name = "CancelRequestButton";
            this.CancelRequestButton.Size = new System.Drawing.Size(104, 32);
            this.CancelRequestButton.Text = "취소";
            this.CancelRequestButton.Click += new System.EventHandler(this.CancelRequestButton_Click);
            // 
            // RequestInstallForm
            // 
            this.ClientSize = new System.Drawing.Size(416, 238);
            this.Controls.Add(this.SoftwareLabel);
            this.Controls.Add(this.RequestLabel);
            this.Controls.Add(this.RequestTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelRequestButton);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RequestInstallForm";
            this.Text = "소프트웨어 설치 요청";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
