/*
 * Lets the user pick a file with the browse dialog and sends it with one WebClient, passing
 * Program.Token and itemId in the query. The completion handler counts the upload as done only
 * when no error occurred and the response body is the JSON string "success". It shows a message
 * either way, closes the window on success, and keeps it open for another try on failure. Cancel
 * stops a running upload and closes the window, and closing disposes the WebClient.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using AlvoZa;
using Newtonsoft.Json;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 本地上传：选择一个本地的评估结果文件，上传到该评估项目下，并提示上传结果
    /// </summary>
    public class UploadForm : Form
    {
        private int itemId;
        private WebClient webClient = new WebClient();

        private Label lbTitle;
        private Label lbFile;
        private TextBox tbFile;
        private ElvaroLabelButton btnBrowse;
        private ElvaroLabelButton btnUpload;
        private ElvaroLabelButton btnCancel;

        public UploadForm(int _itemId)
        {
            InitializeComponent();
            itemId = _itemId;
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            btnBrowse.Click += (s, e) =>
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "请选择评估结果文件";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    tbFile.Text = ofd.FileName;
                }
            };
            btnUpload.Click += (s, e) =>
            {
                // Clicks during a running upload are ignored, so only one upload runs at a time.
                if (webClient.IsBusy)
                {
                    return;
                }
                // tbFile is read-only and only the browse dialog fills it; an empty box also fails
                // this check.
                if (!File.Exists(tbFile.Text))
                {
                    new MessageForm("请选择要上传的评估结果文件！").ShowDialog();
                    return;
                }
                btnUpload.Text = "上传中...";
                webClient.UploadFileAsync(new Uri(string.Format("http://api.rehab-service.example/assessment/upload?token={0}&itemid={1}", Program.Token, itemId)), tbFile.Text);
            };
            btnCancel.Click += (s, e) =>
            {
                if (webClient.IsBusy)
                {
                    // A cancelled upload still raises UploadFileCompleted with Cancelled set, and
                    // the handler ignores it.
                    webClient.CancelAsync();
                }
                this.Close();
            };
            // 服务器保存后回答 "success"
            webClient.UploadFileCompleted += (s, e) =>
            {
                if (e.Cancelled)
                {
                    return;
                }
                bool success = false;
                try
                {
                    // The body must be a JSON string such as "success" with its quotes. A body
                    // that is not valid JSON throws and leaves success false, and e.Result is not
                    // read when e.Error is set.
                    success = e.Error == null && JsonConvert.DeserializeObject<string>(Encoding.UTF8.GetString(e.Result)) == "success";
                }
                catch
                {
                }
                btnUpload.Text = "上传";
                new MessageForm(success ? "上传成功！" : "上传失败，请稍后再试！").ShowDialog();
                if (success)
                {
                    this.Close();
                }
            };
            this.FormClosed += (s, e) => webClient.Dispose();
            this.Paint += (s, e) => e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.lbFile = new Label();
            this.tbFile = new TextBox();
            this.btnBrowse = new ElvaroLabelButton();
            this.btnUpload = new ElvaroLabelButton();
            this.btnCancel = new ElvaroLabelButton();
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
            this.lbTitle.Size = new Size(418, 34);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "本地上传";
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbFile
            // 
            this.lbFile.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbFile.Location = new Point(20, 55);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new Size(300, 24);
            this.lbFile.TabIndex = 1;
            this.lbFile.Text = "评估结果文件：";
            // 
            // tbFile
            // 
            this.tbFile.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tbFile.Location = new Point(20, 82);
            this.tbFile.Name = "tbFile";
            this.tbFile.ReadOnly = true;
            this.tbFile.Size = new Size(290, 26);
            this.tbFile.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = Color.Gainsboro;
            this.btnBrowse.BackColorMouseDown = Color.Gainsboro;
            this.btnBrowse.BackColorMouseEnter = Color.LightGray;
            this.btnBrowse.BackColorNormal = Color.Gainsboro;
            this.btnBrowse.Cursor = Cursors.Hand;
            this.btnBrowse.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowse.Location = new Point(320, 80);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(80, 30);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = Color.SteelBlue;
            this.btnUpload.BackColorMouseDown = Color.SteelBlue;
            this.btnUpload.BackColorMouseEnter = Color.FromArgb(80, 140, 190);
            this.btnUpload.BackColorNormal = Color.SteelBlue;
            this.btnUpload.Cursor = Cursors.Hand;
            this.btnUpload.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnUpload.ForeColor = Color.White;
            this.btnUpload.Location = new Point(115, 135);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(90, 30);
            this.btnUpload.TabIndex = 4;
            this.btnUpload.Text = "上传";
            this.btnUpload.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Gainsboro;
            this.btnCancel.BackColorMouseDown = Color.Gainsboro;
            this.btnCancel.BackColorMouseEnter = Color.LightGray;
            this.btnCancel.BackColorNormal = Color.Gainsboro;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new Point(215, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UploadForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 185);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbFile);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "UploadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "本地上传";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
