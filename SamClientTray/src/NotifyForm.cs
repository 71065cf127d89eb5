/*
 * Shows an always-on-top, fixed-size dialog with the title and text given to the constructor.
 * ShowTitle, ShowCloseButton and ShowDark take effect only when Init is called after they are set,
 * because nothing else reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SamClientTray
{
    /// <summary>
    /// A notice from the server: a title and a text, laid out by ShowTitle, ShowCloseButton and
    /// ShowDark when Init is called.
    /// </summary>
    public class NotifyForm : Form
    {
        private Label TitleLabel;
        private Label ContentLabel;
        private Button CloseButton;

        public bool ShowTitle { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowDark { get; set; } = false;

        public NotifyForm(string title, string content)
        {
            InitializeComponent();
            Text = title;
            TitleLabel.Text = title;
            ContentLabel.Text = content;
        }

        /// <summary>
        /// Shows or hides the title and the close button, and sets dark or light colours.
        /// </summary>
        public void Init()
        {
            TitleLabel.Visible = ShowTitle;
            CloseButton.Visible = ShowCloseButton;
            // Without this, the title-bar close box would stay when the close button is hidden.
            ControlBox = ShowCloseButton;
            BackColor = ShowDark ? Color.FromArgb(45, 45, 48) : Color.White;
            ForeColor = ShowDark ? Color.White : Color.Black;
            CloseButton.BackColor = ShowDark ? Color.FromArgb(63, 63, 70) : Color.FromArgb(240, 240, 240);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ContentLabel is added first and TitleLabel last, so docking places the title and the
        /// button first and the fill label takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLabel = new System.Windows.Forms.Label();
            this.ContentLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(484, 48);
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ContentLabel
            // 
            this.ContentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentLabel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.ContentLabel.Name = "ContentLabel";
            this.ContentLabel.Padding = new System.Windows.Forms.Padding(16);
            this.ContentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CloseButton
            // 
            this.CloseButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(484, 40);
            this.CloseButton.Text = "닫기";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // NotifyForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.ContentLabel);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.TitleLabel);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotifyForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
