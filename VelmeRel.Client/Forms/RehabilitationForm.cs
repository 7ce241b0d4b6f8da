/*
 * Loads rehabilitation entries with their server and local versions, pairs them into RehabItem
 * rows stacked in plContent, and passes every row's download requests through one queue. Rows
 * raise AddToDownloadList and RemoveFromDownloadList with a type. The form's handlers take a
 * shared lock, move entries from waitItems into downloadItems and call StartToDownload on each
 * started entry. Load and FormClosed report the form's state through OpenFormFunc and
 * CloseFormFunc and set IsFormClosed. Closing also closes and disposes every row. Header links
 * open web pages, and which links show depends on the account role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelmeRel.Client.Util;
using VelmeRel.Client.Core;
using VelmeRel.Client.Controls;
using VelmeRel.Dto;
using VelmeRel.Dto.Client;
using System.Drawing;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// Shows rehabilitation modules as 130-pixel rows in plContent. At most three row downloads run
    /// at a time, and the rest wait in request order.
    /// </summary>
    public class RehabilitationForm : InnerBaseForm
    {
        /// <summary>
        /// Order matters, because pairing reads entries by position after each entry.
        /// </summary>
        private List<DtoRehabilitation> rehabList;
        private List<RehabilitationVersion> serverVersions;
        private List<RehabilitationVersion> localVersions;
        private System.ComponentModel.IContainer components;
        private AlvoZa.ElvaroPanel plContent;
        private Label lbPrice;
        private LinkLabel llbIntro;
        private LinkLabel llbPrescriptionRecord;
        private LinkLabel llbFeeRecord;
        /// <summary>
        /// Holds every row that was added, so FormClosed can close and dispose all of them.
        /// </summary>
        private List<RehabItem> itemList = new List<RehabItem>();
        /// <summary>
        /// Entries already started. After each handler runs, this list holds at most three.
        /// </summary>
        private List<RehabDownloadStuct> downloadItems = new List<RehabDownloadStuct>();
        /// <summary>
        /// A first-in, first-out queue of requests that have not started yet.
        /// </summary>
        private List<RehabDownloadStuct> waitItems = new List<RehabDownloadStuct>();
        /// <summary>
        /// Builds the controls only; no rows are loaded and no handlers are attached.
        /// </summary>
        public RehabilitationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base form is set up first. InitUI then loads data and builds rows, and only after
        /// that are Load and FormClosed handlers attached.
        /// </summary>
        public RehabilitationForm(MainForm _mainForm) : base(_mainForm)
        {
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        private void InitUI()
        {
            InitPanelList();
            // Role 1 sees the price; role 2 sees the two record links.
            lbPrice.Visible = Program.CurAccount.RoleType == 1;
            llbPrescriptionRecord.Visible = Program.CurAccount.RoleType == 2;
            llbFeeRecord.Visible = Program.CurAccount.RoleType == 2;
        }

        private void InitPanelList()
        {
            rehabList = RecordHelper.GetRehabilitationItems();
            serverVersions = RecordHelper.GetRehabilitationServerVersion();
            localVersions = RecordHelper.GetRehabilitationLocalVersion();
            plContent.Release();
            int index = 0;
            // j caches the entry count. Because i also advances inside the body, the bound stays
            // fixed.
            for (int i = 0, j = rehabList.Count; i < j; i++)
            {
                DtoRehabilitation firstM = rehabList[i];
                // List.Find returns null when no version has this ID, and that null is passed to
                // RehabItem as is.
                RehabilitationVersion firstServerVer = serverVersions.Find(v => v.ID == firstM.ID);
                RehabilitationVersion firstLocalVer = localVersions.Find(v => v.ID == firstM.ID);
                DtoRehabilitation secondM = null;
                RehabilitationVersion secondServerVer = null;
                RehabilitationVersion secondLocalVer = null;
                // A row pairs a module with a following entry whose EName ends in "Homework".
                // Roles 1 and 21 take the entry at i+1, roles 2 and 22 the one at i+2. Requiring
                // two entries after i keeps i+2 in range.
                if (i < j - 2 && rehabList[i + 1].EName.EndsWith("Homework"))
                {
                    if (Program.CurAccount.RoleType == 1 ||
                        Program.CurAccount.RoleType == 21)
                    {
                        // Example with five entries, role 1 and entry 1 ending in Homework: the
                        // row is entries 0 and 1. i jumps to 3, 3 < 3 fails the pairing test, and
                        // entries 3 and 4 produce no row.
                        secondM = rehabList[i + 1];
                    }
                    if (Program.CurAccount.RoleType == 2 ||
                        Program.CurAccount.RoleType == 22)
                    {
                        // The Homework test is made on entry i+1, but for these roles that entry
                        // is skipped and i+2 is paired with i.
                        secondM = rehabList[i +2];
                    }
                    if (secondM != null)
                    {
                        secondServerVer = serverVersions.Find(v => v.ID == secondM.ID);
                        secondLocalVer = localVersions.Find(v => v.ID == secondM.ID);
                    }
                }
                if (secondM != null)
                {
                    // Together with the loop's own i++, a paired row consumes three entries:
                    // entries 0..2 give one row and the next row starts at entry 3.
                    i += 2;
                }
                // Entries without a pair, and all entries for other roles, produce no row.
                if (secondM != null)
                {
                    RehabItem item = new RehabItem(this, firstM, firstServerVer, firstLocalVer, secondM, secondServerVer, secondLocalVer);
                    // index counts only rows actually added, so the third row is placed at y=260.
                    item.Location = new Point(0, 130 * index++);
                    // The row takes the panel's full width, which is 998 from the designer.
                    item.Size = new Size(plContent.Width, 130);
                    itemList.Add(item);
                    plContent.Controls.Add(item);
                    // s is the raising row and t its download type. A repeated request for the
                    // same row and type is queued again, because nothing filters it out.
                    item.AddToDownloadList += (s, t) =>
                    {
                        // waitItems and downloadItems are read and changed only under _DownLock. A
                        // new request joins the end of the queue, then waiting entries are started
                        // from the front until three are active.
                        lock (_DownLock)
                        {
                            waitItems.Add(new RehabDownloadStuct() { RehabItem = s as RehabItem, RehabItemType = t });
                            while (downloadItems.Count < 3 && waitItems.Count > 0)//异步下载3个
                            {
                                // StartToDownload is called while the lock is still held, before
                                // the entry moves into downloadItems.
                                waitItems[0].RehabItem.StartToDownload(waitItems[0].RehabItemType);
                                downloadItems.Add(waitItems[0]);
                                waitItems.RemoveAt(0);
                            }
                        }
                    };
                    item.RemoveFromDownloadList += (s, t) =>
                    {
                        lock (_DownLock)
                        {
                            // Every matching entry is removed from both lists, duplicates
                            // included. The freed slots are then refilled from the front of the
                            // queue.
                            waitItems.RemoveAll(m => m.RehabItem == s as RehabItem && m.RehabItemType == t);
                            downloadItems.RemoveAll(m => m.RehabItem == s as RehabItem && m.RehabItemType == t);
                            while (downloadItems.Count < 3 && waitItems.Count > 0)
                            {
                                waitItems[0].RehabItem.StartToDownload(waitItems[0].RehabItemType);
                                downloadItems.Add(waitItems[0]);
                                waitItems.RemoveAt(0);
                            }
                        }
                    };
                }
            }
            plContent.ActiveSlidingEffect();
        }

        /// <summary>
        /// The one lock object shared by the add and remove handlers.
        /// </summary>
        private object _DownLock = new object();

        private void RegisterEvent()
        {
            // IsFormClosed is cleared before the open is reported.
            Load += delegate
            {
                IsFormClosed = false;
                OpenFormFunc(InnerFormType.Rehabilitation);
            };

            //释放资源，刷新业务
            FormClosed += delegate
            {
                // Each row is closed and disposed when the form closes.
                CloseFormFunc(InnerFormType.Rehabilitation);
                IsFormClosed = true;
                itemList.ForEach(m =>
                    {
                        m.Close();
                        m.Dispose();
                        m = null;
                    });
            };

            // Each link builds its address through UrlHelper.GetFullUrl and hands it to
            // Process.Start.
            llbIntro.Click += (s, e) =>
                {
                    System.Diagnostics.Process.Start(UrlHelper.GetFullUrl("http://www.app-portal.example/statichtml/扫码作业/qrintro.html"));
                };

            llbPrescriptionRecord.Click += (s, e) =>
                {
                    System.Diagnostics.Process.Start(UrlHelper.GetFullUrl("http://www.app-portal.example/rehablitation/personalstatistics"));
                };

            llbFeeRecord.Click += (s, e) =>
                {
                    System.Diagnostics.Process.Start(UrlHelper.GetFullUrl("http://www.app-portal.example/rehablitation/prescriptionstatistics"));
                };
        }

        /// <summary>
        /// This form has nothing to reset.
        /// </summary>
        public override void ResetPara()
        {

        }

        public override void SetFormType()
        {
            // This is the same type passed to OpenFormFunc and CloseFormFunc.
            FormType = InnerFormType.Rehabilitation;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// plContent sits at (1,51) with size 998x588 inside the 1000x640 client, so it ends at
        /// x=999 and y=639 and leaves a one-pixel margin. At 130 pixels per row, about four and a
        /// half rows show before scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.plContent = new AlvoZa.ElvaroPanel();
            this.lbPrice = new Label();
            this.llbIntro = new LinkLabel();
            this.llbFeeRecord = new LinkLabel();
            this.llbPrescriptionRecord = new LinkLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Size = new Size(153, 26);
            this.lbTitle.Text = "康复云-扫码作业";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.llbPrescriptionRecord);
            this.panel1.Controls.Add(this.llbFeeRecord);
            this.panel1.Controls.Add(this.llbIntro);
            this.panel1.Controls.Add(this.lbPrice);
            this.panel1.Controls.SetChildIndex(this.pbClose, 0);
            this.panel1.Controls.SetChildIndex(this.pbMin, 0);
            this.panel1.Controls.SetChildIndex(this.lbTitle, 0);
            this.panel1.Controls.SetChildIndex(this.pbTitleIcon, 0);
            this.panel1.Controls.SetChildIndex(this.lbPrice, 0);
            this.panel1.Controls.SetChildIndex(this.llbIntro, 0);
            this.panel1.Controls.SetChildIndex(this.llbFeeRecord, 0);
            this.panel1.Controls.SetChildIndex(this.llbPrescriptionRecord, 0);
            // 
            // plContent
            // 
            this.plContent.Location = new Point(1, 51);
            this.plContent.Name = "plContent";
            this.plContent.ScrollBarColor = Color.LightGray;
            this.plContent.ScrollBarWidth = 6;
            this.plContent.Size = new Size(998, 588);
            this.plContent.TabIndex = 1;
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = Color.White;
            this.lbPrice.Location = new Point(215, 15);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new Size(124, 21);
            this.lbPrice.TabIndex = 12;
            this.lbPrice.Text = "（5元/10分钟）";
            // 
            // llbIntro
            // 
            this.llbIntro.AutoSize = true;
            this.llbIntro.Font = new Font("幼圆", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.llbIntro.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbIntro.LinkColor = Color.White;
            this.llbIntro.Location = new Point(848, 18);
            this.llbIntro.Name = "llbIntro";
            this.llbIntro.Size = new Size(72, 16);
            this.llbIntro.TabIndex = 13;
            this.llbIntro.TabStop = true;
            this.llbIntro.Text = "操作说明";
            this.llbIntro.TextAlign = ContentAlignment.TopCenter;
            this.llbIntro.VisitedLinkColor = Color.White;
            // 
            // llbFeeRecord
            // 
            this.llbFeeRecord.AutoSize = true;
            this.llbFeeRecord.Font = new Font("幼圆", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.llbFeeRecord.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbFeeRecord.LinkColor = Color.White;
            this.llbFeeRecord.Location = new Point(759, 18);
            this.llbFeeRecord.Name = "llbFeeRecord";
            this.llbFeeRecord.Size = new Size(72, 16);
            this.llbFeeRecord.TabIndex = 14;
            this.llbFeeRecord.TabStop = true;
            this.llbFeeRecord.Text = "扣费记录";
            this.llbFeeRecord.TextAlign = ContentAlignment.TopCenter;
            this.llbFeeRecord.VisitedLinkColor = Color.White;
            // 
            // llbPrescriptionRecord
            // 
            this.llbPrescriptionRecord.AutoSize = true;
            this.llbPrescriptionRecord.Font = new Font("幼圆", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.llbPrescriptionRecord.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbPrescriptionRecord.LinkColor = Color.White;
            this.llbPrescriptionRecord.Location = new Point(670, 18);
            this.llbPrescriptionRecord.Name = "llbPrescriptionRecord";
            this.llbPrescriptionRecord.Size = new Size(72, 16);
            this.llbPrescriptionRecord.TabIndex = 15;
            this.llbPrescriptionRecord.TabStop = true;
            this.llbPrescriptionRecord.Text = "扫码记录";
            this.llbPrescriptionRecord.TextAlign = ContentAlignment.TopCenter;
            this.llbPrescriptionRecord.VisitedLinkColor = Color.White;
            // 
            // RehabilitationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.plContent);
            this.Name = "RehabilitationForm";
            this.Text = "康复云-精准康复";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.plContent, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
