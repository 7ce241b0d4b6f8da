/*
 * Shows a borderless drop-down list of locally saved login accounts for the login form, one
 * 40-pixel row per account with a 1-pixel gray separator beneath it. Clicking a row passes that
 * account's login name back to the login form. A row's close button asks for confirmation, deletes
 * the saved record and has the login form reload its accounts. Rows are added to itemlist in
 * localAccounts order, so a row's index is its account's index, and RegisterEvent must run after
 * InitUI or there are no rows to wire.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelmeRel.Client.Controls;
using VelmeRel.Client.Model;
using VelmeRel.Client.Util;
using System.Drawing.Drawing2D;

namespace VelmeRel.Client.Forms {
    public partial class UserListForm : Form {
        private LoginForm loginForm = null;
        private List<LoginAccount> localAccounts = null;
        private List<LoginUserItem> itemlist = new List<LoginUserItem>();

        public UserListForm(LoginForm _loginForm, List<LoginAccount> _localAccounts) {
            InitializeComponent();

            this.loginForm = _loginForm;
            this.localAccounts = _localAccounts;

            InitUI();
            RegisterEvent();
        }
        private void RegisterEvent() {
            // Losing activation, as when the user clicks elsewhere, dismisses the list the way a
            // drop-down closes.
            this.Deactivate += (s, e) => { this.Dispose(); this.Close(); };

            itemlist.ForEach(m => {
                m.Click += (s, e) => {
                    loginForm.LoginNameChanged(localAccounts[itemlist.IndexOf(m)].LoginName);
                    this.Dispose();
                    this.Close();
                };
                m.pbClose.Click += (s, e) => {
                    this.Dispose();
                    this.Close();
                    
                    // The list is already closed here; the account is still found by the row's
                    // itemlist index, which matches localAccounts.
                    YesNoForm ynForm = new YesNoForm("确定删除" + localAccounts[itemlist.IndexOf(m)].LoginName + "的登录信息？");
                    if (ynForm.ShowDialog() == DialogResult.Yes) {
                        RecordHelper.DelAccount(localAccounts[itemlist.IndexOf(m)]);
                        loginForm.UpdateLocalAccounts();
                    }
                    ynForm.Dispose();
                };
            });
        }
        private void InitUI() {
            // Each row takes 41 pixels (40 for the item, 1 for the separator), plus 1 for the top
            // border: 3 accounts give 3*41+1 = 124.
            this.Height = localAccounts.Count * 41 + 1;
            int top = 1;
            int index = 0;

            localAccounts.ForEach(m => {
                // Row n is placed at y = 1 + 41*n (1, 42, 83…), and its width leaves 1 pixel on
                // each side for the border drawn in OnPaint.
                LoginUserItem tmp = new LoginUserItem(m.AvatarPath, m.LoginName) {
                    Location = new System.Drawing.Point(1, top + 41 * (index++)),
                    Size = new System.Drawing.Size(this.Width - 2, 40)
                };
                this.Controls.Add(tmp);

                Label lbLine = new Label {
                    Location = new System.Drawing.Point(1, tmp.Bottom),
                    Size = new System.Drawing.Size(tmp.Width, 1),
                    BackColor = System.Drawing.Color.LightGray
                };

                itemlist.Add(tmp);
                this.Controls.Add(lbLine);
            });
        }

        protected override void OnPaint(PaintEventArgs e) {
            System.Drawing.Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Using Width-1 and Height-1 keeps the right and bottom edges inside the form.
            g.DrawRectangle(System.Drawing.Pens.DarkGray, new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1));

            base.OnPaint(e);
        }
    }
}
