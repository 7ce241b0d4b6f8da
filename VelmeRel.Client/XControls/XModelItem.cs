/*
 * Builds a category header, made of a label and a Word icon, above a two-column grid of
 * XModelButton, and grows Height by one row for each pair. Each button's DownloadOrOpen shows a
 * modal XDownloadForm with the title, the URL and 2. InitUI fills _MBtnList in creation order, and
 * the SizeChanged handler from RegisterEvent reuses that order to spread widths and lefts again.
 * InitUI reads the designer height of 49, so it must run after InitializeComponent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelmeRel.Client.XForms;
using VelmeRel.Client.XForms.Core;

namespace VelmeRel.Client.XControls
{
    /// <summary>
    /// A category header above a two-column grid of XModelButton. The control grows taller with
    /// each row.
    /// </summary>
    public class XModelItem : UserControl
    {
        /// <summary>
        /// Read only in InitUI. Items added to the list later get no button.
        /// </summary>
        List<VelmeRel.Client.XForms.Core.XWordModel> _ModelList;
        string _Category;
        private List<XModelButton> _MBtnList = new List<XModelButton>();
        /// <summary>
        /// A null mlist throws at _ModelList.Count in InitUI.
        /// </summary>
        public XModelItem(List<XWordModel> mlist, string category)
        {
            InitializeComponent();
            _ModelList = mlist;
            _Category = category;
            InitUI();
            // Running this after InitUI means the height growth in the loop does not fire the
            // SizeChanged handler.
            RegisterEvent();
        }

        private void InitUI()
        {
            lbName.Text = _Category;
            // lbName is AutoSize, so its Right follows the width of the category text.
            pbword.Left = lbName.Right + 8;
            //开始下面的模块区
            int left = 20;
            // Rows start below the designer height of 49.
            int top = this.Height;
            // With an empty list no button is made and the height ends at 49+10=59.
            for (int i = 0; i < _ModelList.Count; i++)
            {
                // Each row adds 80 to the height, as buttons step down by 80. With 3 items there
                // are 2 rows, tops 49 and 129, and height 49+160+10=219.
                if (i % 2 == 0)
                    this.Height += (70 + 10);//每开头一行需增加高度
                XModelButton control = new XModelButton
                {
                    Content = _ModelList[i].Title,
                    DownloadUrl = _ModelList[i].DwonloadUrl
                };
                // At width 818 each button is 369 wide: 20+369+40+369=798, leaving a 20px right
                // margin.
                control.Size = new Size((this.Width - 80) / 2, 70);
                control.Location = new Point(left, top);
                control.DownloadOrOpen += (title, url) =>
                {
                    // ShowDialog blocks the UI until the download form closes.
                    new XDownloadForm(title, url, 2).ShowDialog();
                };
                if (i % 2 == 0)
                {
                    // An even index starts a row, so the next button goes 40px to its right on the
                    // same top.
                    left = control.Right + 40;
                }
                else
                {
                    // An odd index ends a row, so the next button wraps to the left edge, 80
                    // lower.
                    left = 20;
                    top += (control.Height + 10);
                }
                this.Controls.Add(control);
                _MBtnList.Add(control);
            }
            //加上最后一个间隔高度
            this.Height += 10;
            ToolTip tip = new ToolTip();
            tip.SetToolTip(pbword, "Word文档");
        }

        private void RegisterEvent()
        {
            //大小改变事件
            this.SizeChanged += (s, e) => 
            {
                // Only widths and lefts are recomputed here, never tops. An odd index reads its
                // left neighbour's Right, so that neighbour must be resized first, as this loop
                // order ensures.
                for (int i = 0; i < _MBtnList.Count; i++)
                {
                    // This uses the same formula as InitUI. At width 618 each button is 269 wide,
                    // so the odd one sits at 20+269+40=329.
                    _MBtnList[i].Width = (this.Width - 80) / 2;
                    if (i % 2 == 0)
                    {
                        _MBtnList[i].Left = 20;
                    }
                    else
                    {
                        _MBtnList[i].Left = _MBtnList[i - 1].Right + 40;
                    }
                }
            };
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.lb = new System.Windows.Forms.Label();
            this.pbword = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbword)).BeginInit();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbName.Location = new System.Drawing.Point(31, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(76, 16);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "基本信息";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb
            // 
            this.lb.BackColor = System.Drawing.Color.FromArgb(255, 189, 20);
            this.lb.Location = new System.Drawing.Point(20, 14);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(5, 16);
            this.lb.TabIndex = 3;
            // 
            // pbword
            // 
            this.pbword.BackColor = System.Drawing.Color.Transparent;
            this.pbword.Image = Properties.Resources.word;
            this.pbword.Location = new System.Drawing.Point(137, 14);
            this.pbword.Name = "pbword";
            this.pbword.Size = new System.Drawing.Size(16, 16);
            this.pbword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbword.TabIndex = 4;
            this.pbword.TabStop = false;
            // 
            // XModelItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbword);
            this.Controls.Add(this.lb);
            this.Controls.Add(this.lbName);
            this.Name = "XModelItem";
            this.Size = new System.Drawing.Size(818, 49);
            ((System.ComponentModel.ISupportInitialize)(this.pbword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lb;
        private System.Windows.Forms.PictureBox pbword;
    }
}
