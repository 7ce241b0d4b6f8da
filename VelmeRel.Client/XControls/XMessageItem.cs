/*
 * Builds one message row: after the designer controls exist, InitUI sets the unread look and fills
 * the text from the message's JSON content, and RegisterEvent sends MouseUp from the row and each
 * child to LbClick. A click toggles IsExpand, repaints the blue top line drawn by the Paint
 * handler, and raises Expand for "REHAB" messages. The first click on an unread row also queues
 * SetRead, which asks the server to mark the message read and, on "success", sets HasRead to "y"
 * and raises ReduceUnreadMessage. _IsReading is set on the UI thread and cleared on the worker, so
 * a second request is not queued while one is pending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto;
using VelmeRel.Model;
using VelmeRel.Tools;

namespace VelmeRel.Client.XControls
{
    /// <summary>
    /// One message row. Unread rows are drawn bold until clicked, and the read is reported to the
    /// server on a thread-pool thread.
    /// </summary>
    public class XMessageItem : UserControl
    {
        /// <summary>
        /// Raised on every click of a "REHAB" row, whether it expands or collapses, so handlers
        /// must check IsExpand themselves.
        /// </summary>
        public event ExpandHandler Expand;
        /// <summary>
        /// Raised on a thread-pool thread, once for each successful SetRead.
        /// </summary>
        public event ReduceUnreadMessageHandler ReduceUnreadMessage;

        /// <summary>
        /// The Paint handler reads this. Setting it from outside does not call Invalidate, so the
        /// top line only changes at the next repaint.
        /// </summary>
        public bool IsExpand { get; set; }

        /// <summary>
        /// SetRead changes HasRead on this message from a worker thread.
        /// </summary>
        private TbClientMessage _Message;
        /// <summary>
        /// True from the moment LbClick queues SetRead until SetRead finishes, whether the request
        /// succeeded or failed.
        /// </summary>
        private bool _IsReading;

        /// <summary>
        /// InitializeComponent must run first, because InitUI and RegisterEvent both use the labels
        /// it creates.
        /// </summary>
        public XMessageItem(TbClientMessage msg)
        {
            InitializeComponent();
            _Message = msg;
            InitUI();
            RegisterEvent();
        }

        private void InitUI()
        {
            // Only the exact value "n" counts as unread; any other value, null included, shows the
            // read icon.
            if (_Message.HasRead == "n")//如果消息未读
            {
                lbDate.Font = new Font(lbDate.Font, FontStyle.Bold);
                lbContent.Font = new Font(lbContent.Font, FontStyle.Bold);
                lbExpand.Font = new Font(lbExpand.Font, FontStyle.Bold);
                pbRead.Image = Properties.Resources.unread;
            }
            else
            {
                pbRead.Image = Properties.Resources.read;
            }
            // HH gives a 24-hour clock, so 12:34:23 in the afternoon shows as "12:34:23" and 1 pm
            // shows as "13:…".
            lbDate.Text = _Message.RecordTime.ToString("yyyy-MM-dd HH:mm:ss");
            try
            {
                // Any parse or split failure is swallowed here, leaving the designer text
                // "该消息无法解析" in lbContent.
                TbPrescriptionRecord record = Newtonsoft.Json.JsonConvert.DeserializeObject<TbPrescriptionRecord>(_Message.MessageContent);
                string teacher = record.TeacherName;
                // The cast from record.Type is not checked against the enum members.
                string type = ((EItemType)record.Type).GetDescription();
                // The two types are tested separately. For any other MessageType, lbContent keeps
                // the designer text.
                if (_Message.MessageType == "REHAB")
                {
                    lbContent.Text = $"{teacher} 给您开了一份 {type} 处方作业，有效期7天。";
                }
                // This branch still needs MessageContent to deserialize, because type is computed
                // first. If it doesn't, lbExpand stays visible.
                if (_Message.MessageType == "REHAB-USER-GET")
                {
                    // Takes the text after the first ':', then the second comma-separated pair,
                    // then its value after '='. For example, "p:a=1,b=X" gives "X". A shorter
                    // Remark throws, which is caught.
                    string[] arry = _Message.Remark.Split(':')[1].Split(',');
                    lbContent.Text = $"{arry[1].Split('=')[1]} 刚刚扫码添加了您开的一份 {type} 处方作业。";
                    lbExpand.Hide();
                }
            }
            catch
            { }
        }

        private void RegisterEvent()
        {
            //展开
            this.MouseUp += LbClick;
            // A child's mouse events do not reach the UserControl's own handler, so each child
            // forwards MouseUp to LbClick as well.
            pbRead.MouseUp += LbClick;
            lbContent.MouseUp += LbClick;
            lbDate.MouseUp += LbClick;
            lbExpand.MouseUp += LbClick;
            lbExpand.MouseEnter += (s, e) => {
                //浅大橘色
                lbExpand.ForeColor = Color.FromArgb(255, 192, 128);
            };
            lbExpand.MouseLeave += (s, e) => {
                //大橘色
                lbExpand.ForeColor = Color.FromArgb(255, 128, 0);
            };
            //绘制蓝色顶部边线
            this.Paint += (s, e) => {
                Graphics g = e.Graphics;
                if (this.IsExpand)
                {
                    using (Pen pen = new Pen(Color.LightSkyBlue, 4f))
                    {
                        // The 4px pen is centred on y=0, so only its lower half shows. Width-1
                        // keeps the end inside the control.
                        g.DrawLine(pen, 0, 0, this.Width-1, 0);
                    }
                }
            };
        }

        /// <summary>
        /// 消息列表项点击
        /// </summary>
        private void LbClick(object sender, EventArgs e)
        {
            // HasRead becomes "y" only after the server replies with success; until the reply a
            // click again queues no further request.
            if (_Message.HasRead == "n" && !_IsReading)//如果消息未读
            {
                //设置为已读样式
                lbDate.Font = new Font(lbDate.Font, FontStyle.Regular);
                lbContent.Font = new Font(lbContent.Font, FontStyle.Regular);
                lbExpand.Font = new Font(lbExpand.Font, FontStyle.Regular);
                //设置为已读状态
                _IsReading = true;
                // SetRead runs off the UI thread, so it must not touch the controls.
                ThreadPool.QueueUserWorkItem(s => { SetRead(); });
            }
            //展开关闭
            this.IsExpand = !this.IsExpand;
            // This repaint makes the Paint handler add or drop the top line for the new state.
            this.Invalidate();
            lbExpand.Text = this.IsExpand ? "收 起 ↑" : "展 开 ↓";
            // The read icon is set on expand whatever the server answers, and collapsing never
            // restores the unread icon.
            if (this.IsExpand)
                pbRead.Image = Properties.Resources.read;
            
            if (_Message.MessageType == "REHAB")
            {
                Expand?.Invoke(_Message);//只有处方需要展开，其他消息不需要
            }
        }

        /// <summary>
        /// 设置当前消息为已读
        /// </summary>
        private void SetRead()
        {
            try
            {
                // Runs on a thread-pool thread, so ReduceUnreadMessage handlers that touch
                // controls must marshal to the UI thread. On a failure the message stays "n".
                string str = WebHelper.Get($"http://api.therapy-service.example/Client/SetMessageRead?token={Program.Token}&msgid={_Message.ID}");
                // The body is a JSON string literal, so the text "success" with its quotes
                // deserializes to success.
                string result = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(str);
                if (result == "success")
                {
                    _Message.HasRead = "y";//设置本地消息已读
                    ReduceUnreadMessage?.Invoke();//触发已读消息事件
                }
            }
            catch
            { }
            // HasRead stays "n" after a failure, so clearing this lets a later click queue the
            // request again.
            _IsReading = false;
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
            this.lbDate = new System.Windows.Forms.Label();
            this.lbContent = new System.Windows.Forms.Label();
            this.lbExpand = new System.Windows.Forms.Label();
            this.pbRead = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbRead)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDate
            // 
            this.lbDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDate.ForeColor = System.Drawing.Color.DimGray;
            this.lbDate.Location = new System.Drawing.Point(486, 0);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(170, 48);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "2017-06-22 12:34:23";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbContent
            // 
            this.lbContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbContent.BackColor = System.Drawing.Color.Transparent;
            this.lbContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbContent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbContent.Location = new System.Drawing.Point(90, 1);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(390, 48);
            this.lbContent.TabIndex = 1;
            this.lbContent.Text = "该消息无法解析";
            this.lbContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbExpand
            // 
            this.lbExpand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExpand.BackColor = System.Drawing.Color.Transparent;
            this.lbExpand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbExpand.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbExpand.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lbExpand.Location = new System.Drawing.Point(720, 1);
            this.lbExpand.Name = "lbExpand";
            this.lbExpand.Size = new System.Drawing.Size(108, 48);
            this.lbExpand.TabIndex = 2;
            this.lbExpand.Text = "展 开 ↓";
            this.lbExpand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbRead
            // 
            this.pbRead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRead.Image = Properties.Resources.read;
            this.pbRead.Location = new System.Drawing.Point(31, 12);
            this.pbRead.Name = "pbRead";
            this.pbRead.Size = new System.Drawing.Size(31, 26);
            this.pbRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRead.TabIndex = 3;
            this.pbRead.TabStop = false;
            // 
            // XMessageItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbRead);
            this.Controls.Add(this.lbExpand);
            this.Controls.Add(this.lbContent);
            this.Controls.Add(this.lbDate);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "XMessageItem";
            this.Size = new System.Drawing.Size(829, 50);
            ((System.ComponentModel.ISupportInitialize)(this.pbRead)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbContent;
        private System.Windows.Forms.Label lbExpand;
        private System.Windows.Forms.PictureBox pbRead;

        /// <summary>
        /// Values are cast from record.Type. Unlisted members count on from the last explicit
        /// value, so EItemType_16 is 16 and 4 has no member.
        /// </summary>
        public enum EItemType
        {
            [Description("音位习得")]
            EItemType_1 = 1,
            [Description("音位对比")]
            EItemType_2,
            [Description("可视音乐")]
            EItemType_3,
            [Description("认识词语")]
            EItemType_5 = 5,
            [Description("词语认知")]
            EItemType_6,
            [Description("认知能力测试与训练")]
            EItemType_7,
            [Description("词组认知")]
            EItemType_8,
            [Description("句子认知")]
            EItemType_9,
            [Description("认识短文")]
            EItemType_10,
            [Description("认识句子")]
            EItemType_11,
            [Description("口部运动治疗")]
            EItemType_12,
            [Description("词语沟通")]
            EItemType_13,
            [Description("词语探索")]
            EItemType_14,
            [Description("音位诱导")]
            EItemType_15,
            [Description("构音运动治疗")]
            EItemType_16,

        }
    }
}
