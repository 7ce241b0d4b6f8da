/*
 * Shows a borderless popup that lists saved login accounts, one clickable row per account. The
 * constructor fills `itemlist` in `InitUI` before `RegisterEvent` walks it, so that order must
 * stay. Clicking a row raises `SelectItem` with the account's zero-based position, then closes the
 * form. Losing focus also disposes and closes it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VelmeRel.Client.Model;

namespace VelmeRel.Client.XForms
{
    public class XHistoryUsersForm : GaltaRio.Forms.NoBorderForm
    {
        /// <summary>
        /// Its order fixes the index that `SelectItem` reports for each row.
        /// </summary>
        private List<LoginAccount> localAccounts;
        private System.ComponentModel.IContainer components = null;
        private List<Label> itemlist = new List<Label>();

        public event SelectItemHandler SelectItem;

        public XHistoryUsersForm(List<LoginAccount> _localAccounts)
        {
            InitializeComponent();
            this.localAccounts = _localAccounts;
            this.InitUI();
            this.RegisterEvent();
        }

        private void InitUI()
        {
            // Each row takes 33 pixels: a 30-pixel label plus spacing. Three accounts give a
            // height of 100.
            this.Height = localAccounts.Count * 33 + 1;

            int top = 1;
            int index = 0;
            this.localAccounts.ForEach(m =>
            {
                // `index` is shared by every lambda, so this copy lets each click handler keep its
                // own row number. The initializer below reads `index` before incrementing it, so
                // the first row sits at y=1 and the second at y=34.
                int _index = index;
                Label lb = new Label()
                {
                    AutoSize = false,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(2, top + 33 * (index++)),
                    Size = new Size(this.Width - 2, 30),
                    Text = m.LoginName,
                    Font = new Font("Microsoft YaHei", 12),
                    ForeColor = Color.FromArgb(80, 80, 80),
                    BackColor = Color.Transparent,
                };
                lb.MouseEnter += (s, e) => {
                    lb.BackColor = Color.WhiteSmoke;
                };
                lb.MouseLeave += (s, e) => {
                    lb.BackColor = Color.Transparent;
                };
                lb.Click += (s, e) => {
                    SelectItem?.Invoke(_index);
                    this.Dispose();
                    this.Close();
                };
                this.itemlist.Add(lb);
                this.Controls.Add(lb);

                // The first label's bottom is 31, so its separator goes at y=32, in the gap before
                // the next row.
                Label line = new Label() { Location = new Point(1, lb.Bottom + 1), Size = new Size(lb.Width, 1), BackColor = Color.FromArgb(240, 240, 240) };
                this.Controls.Add(line);
            });
        }

        private void RegisterEvent()
        {
            this.Deactivate += (s, e) =>
            {
                this.Dispose();
                this.Close();
            };

            // This handler is added after the one in `InitUI`, so `SelectItem` is raised before
            // this close runs.
            this.itemlist.ForEach(m => 
            {
                m.Click += (s, e) =>
                {
                    this.Dispose();
                    this.Close();
                };
            });

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // A label does not dispose the font it was given.
            if (disposing)
            {
                // Each label got its own `Font` instance in `InitUI`.
                this.itemlist.ForEach(m => m.Font.Dispose());
            }
        }

        /// <summary>
        /// The width set here is read by `InitUI` to size the labels. The height is replaced there.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(190, 30);
            this.Name = "XHistoryUsersForm";
            this.Shadow = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "XHistoryUsersForm";
            this.ResumeLayout(false);
        }

    }
}
