/*
 * Shows this computer's PC-use requests from the database in an ObjectListView, with buttons to
 * reload the list, add a request through AddPCUseRequestForm and delete a pending request. The add
 * dialog and this form share Globals.computerPolicy. The query is bound to Globals.myComputer.Id.
 * Both must be set before the add or load paths run. Status codes and unset dates are turned into
 * display text by converters attached to the columns.
 */
using BrightIdeasSoftware;
using SAMLibrary;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SamClientTray
{
    public partial class PCUseRequestForm : Form
    {
        public PCUseRequestForm()
        {
            InitializeComponent();

            // Both setup steps use the column objects created by InitializeComponent. They must
            // run before DisplayComputerPolicyListView so that the first fill already uses the
            // header styles and converters.
            SetupComputerPolicyRequestListViewColumnHeader();
            SetupComputerPolicyRequestListViewColumns();

            DisplayComputerPolicyListView();
        }

        /// <summary>
        /// ListView Column Header의 배경색과 글자색을 설정한다
        /// </summary>
        private void SetupComputerPolicyRequestListViewColumnHeader()
        {
            foreach(OLVColumn column in ComputerPolicyRequestListView2.Columns)
            {
                // Each column gets its own HeaderFormatStyle object with a royal blue background
                // and white text.
                HeaderFormatStyle headerFormat = new HeaderFormatStyle();

                headerFormat.SetBackColor(Color.RoyalBlue);
                headerFormat.SetForeColor(Color.White);

                column.HeaderFormatStyle = headerFormat;
            }

        }

        private void SetupComputerPolicyRequestListViewColumns()
        {
            // 상태 문자를 "사용요청", "사용승인", "사용거절"로 표시
            ComputerPolicyRequestListView_StatusColumn.AspectToStringConverter = delegate (Object obj)
            {
                // The aspect value is unboxed as a char, so the Status property must return a
                // char.
                char status = (char)obj;
                string result = string.Empty;

                // 'R' is a pending request, 'A' approved and 'J' rejected. Any other code is shown
                // as "Unknown".
                switch (status)
                {
                    case 'R':
                        result = "사용요청";
                        break;
                    case 'A':
                        result = "사용승인";
                        break;
                    case 'J':
                        result = "사용거절";
                        break;
                    default:
                        result = "Unknown";
                        break;
                }
                return result;
            };

            // 승인일시가 없으면 널스트링으로 표시
            ComputerPolicyRequestListView_ApproveDateColumn.AspectToStringConverter = delegate (Object obj)
            {
                DateTime dataTime = (DateTime)obj;

                string result = string.Empty;

                // An unset DateTime is year 1, so a record with no approval shows an empty cell.
                // For example, 0001-01-01 gives "", while a real approval date gives its short
                // date string.
                if (dataTime.Year > 1)
                    result = dataTime.ToShortDateString();
                else
                    result = string.Empty;

                return result;

            };

            // 거절일시가 없으면 널스트링으로 표시
            ComputerPolicyRequestListView_RejectDateColumn.AspectToStringConverter = delegate (Object obj)
            {
                DateTime dataTime = (DateTime)obj;

                string result = string.Empty;

                // Same rule as the approve date: year 1 means the request was never rejected.
                if (dataTime.Year > 1)
                    result = dataTime.ToShortDateString();
                else
                    result = string.Empty;

                return result;

            };


        }


        private void DisplayComputerPolicyListView()
        {
            ArrayList array = new ArrayList();
            try
            {
                // Joins computer and computer_policy and keeps only rows whose pcid equals this
                // computer's Id. The result comes back through the out ArrayList.
                ComputerPolicy.GetComputerPolicyListByPCID(Globals.dbParameter.DBConnectionString(),
                                    "SELECT u.id id, u.pcid pcid, c.name pc_name, c.ip ip, c.dept_id dept_id, c.dept_name dept_name, " +
                                    "u.use_date use_date, u.from_time from_time, u.to_time to_time, u.request request, u.response response, u.status status, u.request_date request_date, u.response_date response_date " +
                                    "FROM computer c, computer_policy u " +
                                    "WHERE c.id = u.pcid AND u.pcid=@pcid", Globals.myComputer.Id, out array);

                // SetObjects replaces every row in the list. BeginUpdate and EndUpdate hold off
                // redrawing while that happens. If the query throws, the message box is shown and
                // the existing rows stay as they were.
                ComputerPolicyRequestListView2.BeginUpdate();
                ComputerPolicyRequestListView2.SetObjects(array);
                ComputerPolicyRequestListView2.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PC 사용 요청 현황", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ComputerPolicySearchToolStripButton_Click(object sender, EventArgs e)
        {
            DisplayComputerPolicyListView();
        }

        private void ComputerPolicyRequestToolStripButton_Click(object sender, EventArgs e)
        {
            // A fresh policy with only PcId preset is placed in Globals, where the dialog shares
            // it. On OK, a new ComputerPolicy built from it is appended with AddObject and the
            // list is not reloaded from the database.
            Globals.computerPolicy = new ComputerPolicy();
            Globals.computerPolicy.PcId = Globals.myComputer.Id;

            AddPCUseRequestForm addPCUseRequestForm = new AddPCUseRequestForm();
            addPCUseRequestForm.StartPosition = FormStartPosition.CenterScreen;

            DialogResult result = addPCUseRequestForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                ComputerPolicyRequestListView2.AddObject(new ComputerPolicy(Globals.computerPolicy));
            }

            // Setting None keeps this form open if it was shown modally.
            DialogResult = DialogResult.None;
        }

        private void ComputerPolicyDeleteToolStripButton_Click(object sender, EventArgs e)
        {
            if (ComputerPolicyRequestListView2.SelectedObject == null)
            {
                MessageBox.Show("삭제할 PC 사용 요청을 선택하세요", "PC 사용 요청 / 제한 삭제", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ComputerPolicy policy = (ComputerPolicy)ComputerPolicyRequestListView2.SelectedObject;

                // Only pending 'R' requests may be deleted. Approved or rejected ones are refused
                // with a message.
                if (policy.Status != 'R')
                    MessageBox.Show("승인되거나 거절된 요청은 삭제할 수 없습니다.", "PC 사용 요청 / 제한 삭제", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    try
                    {
                        // The row is removed from the view only after the DELETE by id succeeds.
                        // An exception leaves the row in place and shows the error.
                        policy.DeleteDB(Globals.dbParameter.DBConnectionString(),
                                            "DELETE FROM computer_policy WHERE id=@id");

                        ComputerPolicyRequestListView2.RemoveObject(ComputerPolicyRequestListView2.SelectedObject);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "PC 사용 요청 삭제", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    DialogResult = DialogResult.None;
                }
            }


        }

        /// <summary>
        /// Closes this form.
        /// </summary>
        private void ComputerPolicyExitToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The "No." column has an empty AspectName, so its text is written here as the 1-based
        /// display position. For example, the third visible row shows "3", and numbers follow
        /// display order after sorting or filtering.
        /// </summary>
        private void ListView_FormatRow(object sender, FormatRowEventArgs e)
        {


            // ListView Index 번호를 표시한다.
            e.Item.SubItems[0].Text = (e.DisplayIndex + 1).ToString();            

        }

    }
}
