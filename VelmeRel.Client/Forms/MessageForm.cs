/*
 * Borderless, top-most dialog centred on screen that shows one message under a blue title strip.
 * Clicking OK sets DialogResult to okResult, which ends ShowDialog; subclasses change okResult or
 * add buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlvoZa;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 提示框：显示一条消息，点击“确定”关闭
    /// </summary>
    public class MessageForm : Form
    {
        private Label lbTitle;
        private Label lbMessage;
        protected ElvaroLabelButton btnOK;
        /// <summary>
        /// “确定”给出的结果
        /// </summary>
        protected DialogResult okResult = DialogResult.OK;

        public MessageForm(string message)
        {
            InitializeComponent();
            lbMessage.Text = message;
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            // okResult is read at click time, so a subclass constructor can still change it after
            // this handler is attached.
            btnOK.Click += (s, e) => this.DialogResult = okResult;
            this.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lbMessage = new Label();
            this.btnOK = new ElvaroLabelButton();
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
            // lbMessage
            // 
            this.lbMessage.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbMessage.Location = new Point(20, 45);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(320, 70);
            this.lbMessage.TabIndex = 1;
            this.lbMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.SteelBlue;
            this.btnOK.BackColorMouseDown = Color.SteelBlue;
            this.btnOK.BackColorMouseEnter = Color.FromArgb(80, 140, 190);
            this.btnOK.BackColorNormal = Color.SteelBlue;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(140, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 170);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
