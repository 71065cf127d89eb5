/*
 * Lets the user choose the sources of a PC exam. On the exam button it combines them into the
 * Globals.pcExamType bit mask; cancel closes and leaves that mask unchanged.
 */
using System;
using System.Windows.Forms;

namespace SamClientTray
{
    /// <summary>
    /// Chooses what a PC exam searches; OK sets the bits of Globals.pcExamType.
    /// </summary>
    public class ExaminePCForm : Form
    {
        private CheckBox RegistryCheckBox;
        private CheckBox ExeCheckBox;
        private CheckBox MsiCheckBox;
        private CheckBox EventLogCheckBox;
        private Button OkButton;
        private Button CancelExamButton;

        public ExaminePCForm()
        {
            InitializeComponent();
            RegistryCheckBox.Checked = true;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Each checked box ORs in its flag, so registry and msi checked give RegistryExamType
            // | MsiExamType, and no box checked gives 0.
            Globals.pcExamType = (RegistryCheckBox.Checked ? Globals.RegistryExamType : 0)
                | (ExeCheckBox.Checked ? Globals.ExeExamType : 0)
                | (MsiCheckBox.Checked ? Globals.MsiExamType : 0)
                | (EventLogCheckBox.Checked ? Globals.LogExamType : 0);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelExamButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.RegistryCheckBox = new System.Windows.Forms.CheckBox();
            this.ExeCheckBox = new System.Windows.Forms.CheckBox();
            this.MsiCheckBox = new System.Windows.Forms.CheckBox();
            this.EventLogCheckBox = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelExamButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RegistryCheckBox
            // 
            this.RegistryCheckBox.Location = new System.Drawing.Point(24, 16);
            this.RegistryCheckBox.Name = "RegistryCheckBox";
            this.RegistryCheckBox.Size = new System.Drawing.Size(200, 24);
            this.RegistryCheckBox.Text = "레지스트리";
            // 
            // ExeCheckBox
            // 
            this.ExeCheckBox.Location = new System.Drawing.Point(24, 44);
            this.ExeCheckBox.Name = "ExeCheckBox";
            this.ExeCheckBox.Size = new System.Drawing.Size(200, 24);
            this.ExeCheckBox.Text = "실행파일";
            // 
            // MsiCheckBox
            // 
            this.MsiCheckBox.Location = new System.Drawing.Point(24, 72);
            this.MsiCheckBox.Name = "MsiCheckBox";
            this.MsiCheckBox.Size = new System.Drawing.Size(200, 24);
            this.MsiCheckBox.Text = "설치파일";
            // 
            // EventLogCheckBox
            // 
            this.EventLogCheckBox.Location = new System.Drawing.Point(24, 100);
            this.EventLogCheckBox.Name = "EventLogCheckBox";
            this.EventLogCheckBox.Size = new System.Drawing.Size(200, 24);
            this.EventLogCheckBox.Text = "이벤트 로그";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(24, 140);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(96, 32);
            this.OkButton.Text = "검사";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelExamButton
            // 
            this.CancelExamButton.Location = new System.Drawing.Point(128, 140);
            this.CancelExamButton.Name = "CancelExamButton";
            this.CancelExamButton.Size = new System.Drawing.Size(96, 32);
            this.CancelExamButton.Text = "취소";
            this.CancelExamButton.Click += new System.EventHandler(this.CancelExamButton_Click);
            // 
            // ExaminePCForm
            // 
            this.ClientSize = new System.Drawing.Size(248, 188);
            this.Controls.Add(this.RegistryCheckBox);
            this.Controls.Add(this.ExeCheckBox);
            this.Controls.Add(this.MsiCheckBox);
            this.Controls.Add(this.EventLogCheckBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelExamButton);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExaminePCForm";
            this.Text = "PC 검사";
            this.ResumeLayout(false);
        }
    }
}
