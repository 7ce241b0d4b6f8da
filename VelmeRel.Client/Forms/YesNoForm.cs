/*
 * Reuses MessageForm's layout as a question box: OK now yields Yes, and a grey 取消 button with the
 * same font and size is added that yields No.
 */
using System.Drawing;
using System.Windows.Forms;
using AlvoZa;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 询问框：“确定”返回 DialogResult.Yes，“取消”返回 DialogResult.No
    /// </summary>
    public class YesNoForm : MessageForm
    {
        private ElvaroLabelButton btnNo;

        public YesNoForm(string question) : base(question)
        {
            okResult = DialogResult.Yes;
            // With both buttons 80 px wide at x 85 and 195, the pair spans 85 to 275 and is
            // centred in the 360 px form.
            btnOK.Location = new Point(85, 125);
            btnNo = new ElvaroLabelButton
            {
                BackColor = Color.Gainsboro,
                BackColorMouseDown = Color.Gainsboro,
                BackColorMouseEnter = Color.LightGray,
                BackColorNormal = Color.Gainsboro,
                Cursor = Cursors.Hand,
                Font = btnOK.Font,
                ForeColor = Color.Black,
                Location = new Point(195, 125),
                Name = "btnNo",
                Size = btnOK.Size,
                TabIndex = 3,
                Text = "取消",
                TextAlign = ContentAlignment.MiddleCenter
            };
            // Setting DialogResult ends ShowDialog, so No closes the box just as OK does.
            btnNo.Click += (s, e) => this.DialogResult = DialogResult.No;
            this.Controls.Add(btnNo);
        }
    }
}
