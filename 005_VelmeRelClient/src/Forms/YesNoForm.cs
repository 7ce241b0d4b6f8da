using System;
using System.Drawing;
using System.Windows.Forms;
using AlvoZa;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 询问框：“确定”返回 DialogResult.Yes，“取消”返回 DialogResult.No
    /// </summary>
    public class YesNoForm : Form
    {
        private Label lbTitle;
        private Label lbQuestion;
        private ElvaroLabelButton btnYes;
        private ElvaroLabelButton btnNo;

        public YesNoForm(string question)
        {
            InitializeComponent();
            lbQuestion.Text = question;
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            btnYes.Click += (s, e) => this.DialogResult = DialogResult.Yes;
            btnNo.Click += (s, e) => this.DialogResult = DialogResult.No;
            this.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lbQuestion = new Label();
            this.btnYes = new ElvaroLabelButton();
            this.btnNo = new ElvaroLabelButton();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = Color.FromArgb(34, 122, 229);
            this.lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(1, 1);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new Padding(8, 0, 0, 0);
            this.lbTitle.Size = new Size(358, 34);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "提示";
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbQuestion
            // 
            this.lbQuestion.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbQuestion.Location = new Point(20, 45);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new Size(320, 70);
            this.lbQuestion.TabIndex = 1;
            this.lbQuestion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnYes
            // 
            this.btnYes.BackColor = Color.SteelBlue;
            this.btnYes.BackColorMouseDown = Color.SteelBlue;
            this.btnYes.BackColorMouseEnter = Color.FromArgb(80, 140, 190);
            this.btnYes.BackColorNormal = Color.SteelBlue;
            this.btnYes.Cursor = Cursors.Hand;
            this.btnYes.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnYes.ForeColor = Color.White;
            this.btnYes.Location = new Point(85, 125);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(80, 30);
            this.btnYes.TabIndex = 2;
            this.btnYes.Text = "确定";
            this.btnYes.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnNo
            // 
            this.btnNo.BackColor = Color.Gainsboro;
            this.btnNo.BackColorMouseDown = Color.Gainsboro;
            this.btnNo.BackColorMouseEnter = Color.LightGray;
            this.btnNo.BackColorNormal = Color.Gainsboro;
            this.btnNo.Cursor = Cursors.Hand;
            this.btnNo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnNo.ForeColor = Color.Black;
            this.btnNo.Location = new Point(195, 125);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(80, 30);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "取消";
            this.btnNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // YesNoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 170);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbQuestion);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "YesNoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
