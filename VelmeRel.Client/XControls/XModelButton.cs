/*
 * A user control that shows a title label next to a green label acting as a button. Setting
 * Content updates the title text. The title label gets a yellow border each time it paints, and
 * the button label changes shade on hover and press. A left-button release over the button raises
 * DownloadOrOpen with Content and DownloadUrl.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelmeRel.Client.XForms;
using VelmeRel.ClientTools.Util;
using VelmeRel.Tools;

namespace VelmeRel.Client.XControls
{
    public class XModelButton : UserControl
    {
        string _Content = "";
        [Category("内容"), Description("内容")]
        public string Content
        {
            get
            {
                return _Content;
            }
            set
            {
                // The field and the label are kept in step so the event receives the same text
                // that is shown.
                _Content = value;
                lbText.Text = value;
            }
        }
        /// <summary>
        /// Passed unchanged as the second argument of DownloadOrOpen, and stays null if never set.
        /// </summary>
        public string DownloadUrl { get; set; }
        /// <summary>
        /// 专用于资料分享控件的下载事件
        /// </summary>
        public event DownloadOrOpenHandler DownloadOrOpen;
        
        public XModelButton()
        {
            // Must run before RegisterEvent, because the handlers attach to labels created here.
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        private void InitUI()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void RegisterEvent()
        {
            //淡绿色背景
            btnInstall.MouseEnter += (s, e) => { btnInstall.BackColor = Color.FromArgb(0, 172, 0); };
            //正常绿色
            btnInstall.MouseLeave += (s, e) => { btnInstall.BackColor = Color.FromArgb(0, 192, 0); };
            //深绿色背景
            btnInstall.MouseDown += (s, e) => { btnInstall.BackColor = Color.FromArgb(0, 152, 0); };
            //点击抬起事件
            btnInstall.MouseUp += (s, e) =>
            {
                btnInstall.BackColor = Color.FromArgb(0, 172, 0);
                // MouseUp goes to the label that took the MouseDown, even when the pointer is
                // released outside it: only a left release over the label downloads or opens.
                if (e.Button == MouseButtons.Left && btnInstall.ClientRectangle.Contains(e.Location))
                    this.DownloadOrOpen?.Invoke(Content, DownloadUrl);
            };
            //绘黄色边线
            lbText.Paint += (s, e) => {
                Graphics g = e.Graphics;
                using (Pen pen = new Pen(Color.FromArgb(255, 189, 20)))
                {
                    // Width-1 and Height-1 are used because DrawRectangle with a one-pixel pen
                    // covers one extra pixel. On the 310 by 35 label this keeps the right and
                    // bottom edges inside the visible area.
                    g.DrawRectangle(pen, 0, 0, lbText.Width-1, lbText.Height-1);
                }
            };
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this control's code assigns components, so only base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lbText = new System.Windows.Forms.Label();
            this.btnInstall = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbText.BackColor = System.Drawing.Color.Transparent;
            this.lbText.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbText.ForeColor = System.Drawing.Color.Gray;
            this.lbText.Location = new System.Drawing.Point(40, 18);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(310, 35);
            this.lbText.TabIndex = 0;
            this.lbText.Text = "早期语言康复过程中的家庭康复指导";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnInstall.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnInstall.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstall.ForeColor = System.Drawing.Color.White;
            this.btnInstall.Location = new System.Drawing.Point(350, 18);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(120, 35);
            this.btnInstall.TabIndex = 2;
            this.btnInstall.Text = "打 开";
            this.btnInstall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // XModelButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.lbText);
            this.Name = "XModelButton";
            this.Size = new System.Drawing.Size(510, 70);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbText;
        /// <summary>
        /// A Label rather than a Button, so the colour feedback comes only from the handlers in
        /// RegisterEvent.
        /// </summary>
        private System.Windows.Forms.Label btnInstall;
    }
}
