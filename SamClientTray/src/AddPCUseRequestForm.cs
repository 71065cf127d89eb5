/*
 * Collects a PC use request and saves it. The constructor presets today from 18:00 to 22:00. The
 * request button copies the day, the hours and the reason into Globals.computerPolicy, sets status
 * 'R' and the request time, then inserts it with the COMPUTER_POLICY_ADD query. The window closes
 * with OK only after the insert succeeds; otherwise it shows the exception's message and stays
 * open.
 */
using System;
using System.Windows.Forms;
using SAMLibrary;

namespace SamClientTray
{
    /// <summary>
    /// A new PC use request for Globals.computerPolicy: the day, the hours and the reason.
    /// </summary>
    public class AddPCUseRequestForm : Form
    {
        private Label UseDateLabel;
        private DateTimePicker UseDatePicker;
        private Label TimeLabel;
        private DateTimePicker FromTimePicker;
        private DateTimePicker ToTimePicker;
        private Label RequestLabel;
        private TextBox RequestTextBox;
        private Button OkButton;
        private Button CancelRequestButton;

        public AddPCUseRequestForm()
        {
            InitializeComponent();
            UseDatePicker.Value = DateTime.Today;
            FromTimePicker.Value = DateTime.Today.AddHours(18);
            ToTimePicker.Value = DateTime.Today.AddHours(22);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            ComputerPolicy policy = Globals.computerPolicy;
            policy.UseDate = UseDatePicker.Value.Date;
            // Only each picker's time of day is used, added to the chosen day: day D with 18:30 in
            // FromTimePicker gives D at 18:30, whatever date that picker holds.
            policy.FromTime = policy.UseDate + FromTimePicker.Value.TimeOfDay;
            policy.ToTime = policy.UseDate + ToTimePicker.Value.TimeOfDay;
            policy.Request = RequestTextBox.Text;
            policy.Status = 'R';
            policy.RequestDate = DateTime.Now;

            try
            {
                policy.AddDB(Globals.dbParameter.DBConnectionString(), Query.COMPUTER_POLICY_ADD);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PC 사용 요청", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CancelRequestButton_Click(object sender, EventArgs e)
        {
            // Closes without setting OK, so a ShowDialog caller doesn't see a saved request.
            Close();
        }

        private void InitializeComponent()
        {
            this.UseDateLabel = new System.Windows.Forms.Label();
            this.UseDatePicker = new System.Windows.Forms.DateTimePicker();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.FromTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ToTimePicker = new System.Windows.Forms.DateTimePicker();
            this.RequestLabel = new System.Windows.Forms.Label();
            this.RequestTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelRequestButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UseDateLabel
            // 
            this.UseDateLabel.Location = new System.Drawing.Point(16, 20);
            this.UseDateLabel.Name = "UseDateLabel";
            this.UseDateLabel.Size = new System.Drawing.Size(80, 23);
            this.UseDateLabel.Text = "사용일";
            // 
            // UseDatePicker
            // 
            this.UseDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.UseDatePicker.Location = new System.Drawing.Point(100, 16);
            this.UseDatePicker.Name = "UseDatePicker";
            this.UseDatePicker.Size = new System.Drawing.Size(140, 23);
            // 
            // TimeLabel
            // 
            this.TimeLabel.Location = new System.Drawing.Point(16, 56);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(80, 23);
            this.TimeLabel.Text = "사용시간";
            // 
            // FromTimePicker
            // 
            this.FromTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.FromTimePicker.Location = new System.Drawing.Point(100, 52);
            this.FromTimePicker.Name = "FromTimePicker";
            this.FromTimePicker.ShowUpDown = true;
            this.FromTimePicker.Size = new System.Drawing.Size(110, 23);
            // 
            // ToTimePicker
            // 
            this.ToTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.ToTimePicker.Location = new System.Drawing.Point(220, 52);
            this.ToTimePicker.Name = "ToTimePicker";
            this.ToTimePicker.ShowUpDown = true;
            this.ToTimePicker.Size = new System.Drawing.Size(110, 23);
            // 
            // RequestLabel
            // 
            this.RequestLabel.Location = new System.Drawing.Point(16, 92);
            this.RequestLabel.Name = "RequestLabel";
            this.RequestLabel.Size = new System.Drawing.Size(80, 23);
            this.RequestLabel.Text = "요청 사유";
            // 
            // RequestTextBox
            // 
            this.RequestTextBox.Location = new System.Drawing.Point(100, 88);
            this.RequestTextBox.Multiline = true;
            this.RequestTextBox.Name = "RequestTextBox";
            this.RequestTextBox.Size = new System.Drawing.Size(300, 90);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(184, 194);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(104, 32);
            this.OkButton.Text = "요청";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelRequestButton
            // 
            this.CancelRequestButton.Location = new System.Drawing.Point(296, 194);
            this.CancelRequestButton.Name = "CancelRequestButton";
            this.CancelRequestButton.Size = new System.Drawing.Size(104, 32);
            this.CancelRequestButton.Text = "취소";
            this.CancelRequestButton.Click += new System.EventHandler(this.CancelRequestButton_Click);
            // 
            // AddPCUseRequestForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 242);
            this.Controls.Add(this.UseDateLabel);
            this.Controls.Add(this.UseDatePicker);
            this.Controls.Add(this.TimeLabel);
            this.Controls.Add(this.FromTimePicker);
            this.Controls.Add(this.ToTimePicker);
            this.Controls.Add(this.RequestLabel);
            this.Controls.Add(this.RequestTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelRequestButton);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddPCUseRequestForm";
            this.Text = "PC 사용 요청";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
