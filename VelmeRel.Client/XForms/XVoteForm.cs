/*
 * Shows a small borderless rating dialog for one rehab software item. Five star labels made in
 * code set a score from 1 to 5, and the submit button posts it with the current account on a
 * worker thread. _Score stays 0 until a star is clicked, and _IsVoting blocks a second submit
 * while one is in flight. The reply is handled on the UI thread: success closes the dialog with
 * DialogResult.OK, and anything else leaves it open for another try.
 */
namespace VelmeRel.Client.XForms
{
    using Client.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using GaltaRio.Buttons;
    using GaltaRio.Forms;
    using Newtonsoft.Json;
    using VelmeRel.ClientTools.Util;
    using VelmeRel.Dto;
    using VelmeRel.Model;

    /// <summary>
    /// 康复软件评分窗口：选 1 到 5 颗星后提交
    /// </summary>
    public class XVoteForm : NoBorderForm
    {
        private DtoRehabilitation _Item;
        private int _Score;
        private bool _IsVoting;
        /// <summary>
        /// Star labels in left-to-right order; index i stands for score i + 1.
        /// </summary>
        private List<Label> _Stars = new List<Label>();

        private IContainer components;
        private Panel plTitle;
        private Label lbTitle;
        private ElvaroButton pbClose;
        private Label lbName;
        private Label lbTip;
        private Label label1;
        private AlvoZa.ElvaroPanelButton btnOK;

        public XVoteForm(DtoRehabilitation item)
        {
            this.InitializeComponent();
            this._Item = item;
            this.InitUI();
            this.RegisterEvent();
        }

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ApiReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool ApiSendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private void InitUI()
        {
            this.lbName.Text = this._Item.Name;
            for (int i = 0; i < 5; i++)
            {
                // Copied into a local on each pass because all iterations share the loop variable
                // i, so closures over i would all see 5; this way each star's handler keeps its
                // own score.
                int score = i + 1;
                // Stars are 60 by 50 pixels, side by side from x = 60 at y = 90, so the fifth
                // starts at x = 300.
                Label star = new Label
                {
                    AutoSize = false,
                    Cursor = Cursors.Hand,
                    Font = new Font("微软雅黑", 20f),
                    ForeColor = Color.Silver,
                    Location = new Point(0x3c + i * 0x3c, 0x5a),
                    Size = new Size(0x3c, 0x32),
                    Text = "★",
                    TextAlign = ContentAlignment.MiddleCenter
                };
                star.Click += delegate (object s, EventArgs e) {
                    this.SetScore(score);
                };
                this._Stars.Add(star);
                base.Controls.Add(star);
            }
        }

        private void RegisterEvent()
        {
            this.Paint += delegate (object s, PaintEventArgs e) {
                // Width - 1 and Height - 1 keep the one-pixel border inside the client area.
                e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, base.Width - 1, base.Height - 1);
            };
            this.pbClose.Click += delegate (object s, EventArgs e) {
                base.Close();
            };
            this.btnOK.Click += delegate (object s, EventArgs e) {
                this.Vote();
            };
        }

        /// <summary>
        /// 选中前 score 颗星
        /// </summary>
        private void SetScore(int score)
        {
            this._Score = score;
            for (int i = 0; i < this._Stars.Count; i++)
            {
                // Stars before the score turn gold and the rest silver; for example, score 3
                // colors indexes 0 to 2.
                this._Stars[i].ForeColor = i < score ? Color.FromArgb(255, 189, 20) : Color.Silver;
            }
            this.lbTip.Text = score + " 分";
        }

        /// <summary>
        /// Posts the score on a worker thread; the server answers "success" when it is stored.
        /// </summary>
        private void Vote()
        {
            // Clicks are ignored while a request is pending, so the score is not sent twice.
            if (this._IsVoting)
            {
                return;
            }
            // _Score is still 0 when no star has been clicked, and this check catches that.
            if (this._Score < 1 || this._Score > 5)
            {
                this.lbTip.Text = "请先选择分值！";
                return;
            }
            this._IsVoting = true;
            this.lbTip.Text = "提交中...";
            TbRehabilitationVote vote = new TbRehabilitationVote
            {
                RehabItemID = this._Item.ID,
                AccountID = Program.CurAccount.Id,
                Score = this._Score,
                VoteTime = DateTime.Now
            };
            string url = "http://api.rehab-service.example/rehabilitation/vote?token=" + Program.Token;
            Task.Factory.StartNew(() =>
            {
                string result = null;
                try
                {
                    // The reply body is read as a JSON string; a network or parse error leaves
                    // result null, which counts as a failure below.
                    result = JsonConvert.DeserializeObject<string>(WebHelper.Post(url, vote));
                }
                catch
                {
                }
                this.DelegateUpdate(() =>
                {
                    // The flag is cleared on the UI thread in both outcomes, so a failed vote can
                    // be sent again.
                    this._IsVoting = false;
                    if (result == "success")
                    {
                        this.lbTip.Text = "评分成功，感谢您的评价！";
                        // Setting DialogResult before Close lets the caller of ShowDialog see OK.
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                    else
                    {
                        this.lbTip.Text = "评分失败，请稍后再试！";
                    }
                });
            });
        }

        private void DelegateUpdate(MethodInvoker mi)
        {
            try
            {
                // Any exception is swallowed, whether it comes from the delegate or from Invoke
                // once the window is gone.
                this.Invoke(mi);
            }
            catch
            {
            }
        }

        private void plTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ApiReleaseCapture();
                // 0xA1 with 2 is WM_NCLBUTTONDOWN on HTCAPTION: the press is handed to Windows as
                // a caption click, so dragging the title moves the window.
                ApiSendMessage(base.Handle, 0xa1, 2, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both plTitle and lbTitle forward MouseDown to plTitle_MouseDown, so the window can be
        /// dragged by the title text as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.plTitle = new Panel();
            this.lbTitle = new Label();
            this.pbClose = new ElvaroButton();
            this.lbName = new Label();
            this.lbTip = new Label();
            this.label1 = new Label();
            this.btnOK = new AlvoZa.ElvaroPanelButton();
            this.plTitle.SuspendLayout();
            ((ISupportInitialize) this.pbClose).BeginInit();
            base.SuspendLayout();
            this.plTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plTitle.BackgroundImage = Resources.bg_s;
            this.plTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.plTitle.Controls.Add(this.lbTitle);
            this.plTitle.Controls.Add(this.pbClose);
            this.plTitle.Location = new Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new Size(0x19d, 40);
            this.plTitle.TabIndex = 1;
            this.plTitle.MouseDown += new MouseEventHandler(this.plTitle_MouseDown);
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(12, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(0x25, 20);
            this.lbTitle.TabIndex = 11;
            this.lbTitle.Text = "评分";
            this.lbTitle.MouseDown += new MouseEventHandler(this.plTitle_MouseDown);
            this.pbClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.DownImage = Resources.close_down;
            this.pbClose.EnterImage = Resources.close_enter;
            this.pbClose.Image = Resources.close_normal;
            this.pbClose.Location = new Point(0x17b, 9);
            this.pbClose.Name = "pbClose";
            this.pbClose.NormalImage = Resources.close_normal;
            this.pbClose.Size = new Size(0x19, 0x19);
            this.pbClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbClose.TabIndex = 10;
            this.pbClose.TabStop = false;
            this.lbName.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbName.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lbName.Location = new Point(0x1f, 0x3e);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(0x15f, 20);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "康复软件";
            this.lbName.TextAlign = ContentAlignment.MiddleCenter;
            this.lbTip.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbTip.ForeColor = Color.Gray;
            this.lbTip.Location = new Point(0x1f, 0x96);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new Size(0x15f, 20);
            this.lbTip.TabIndex = 3;
            this.lbTip.Text = "请点击星星选择分值";
            this.lbTip.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.Gainsboro;
            this.label1.Location = new Point(1, 0xb8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x19b, 1);
            this.label1.TabIndex = 4;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Content = "提  交";
            this.btnOK.ContentFont = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnOK.DownColor = Color.FromArgb(240, 0, 0x86, 0xff);
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.Location = new Point(0x12d, 0xc3);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalColor = Color.FromArgb(250, 250, 250);
            this.btnOK.OverColor = Color.FromArgb(230, 0, 0x86, 0xff);
            this.btnOK.Radius = 10;
            this.btnOK.Size = new Size(0x5c, 0x22);
            this.btnOK.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xfd, 0xfd, 0xfd);
            base.ClientSize = new Size(0x19d, 0xee);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lbTip);
            base.Controls.Add(this.lbName);
            base.Controls.Add(this.plTitle);
            base.Name = "XVoteForm";
            base.Shadow = true;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "XVoteForm";
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            ((ISupportInitialize) this.pbClose).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
