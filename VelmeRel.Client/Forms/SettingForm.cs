/*
 * A settings window with two tabs that switch by clicking labels in a side bar. The file tab shows
 * the download folder stored in Program.CurSetting and lets the user pick a new folder, restore
 * the default or open the folder in Explorer; each change is saved at once through
 * RecordHelper.SaveSetting. The reset tab asks for confirmation and then deletes files for one
 * module or for all of them, chosen by a ModuleType value used as an array index. After a
 * successful reset the form closes and asks the main form to switch the login user.
 */
using AlvoZa;
using System;

using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VelmeRel.Client.Util;

namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public class SettingForm : InnerBaseForm
    {
        private IContainer components = null;
        private Panel plNav;
        private Label lbCache;
        private Label lbFile;
        private Panel plFile;
        private ElvaroLabelButton btnChangeDir;
        private TextBox tbDirectory;
        private Label label1;
        private ElvaroLabelButton btnDefault;
        private Label label4;
        private ElvaroLabelButton btnOpen;
        private Panel plCache;
        private Label label3;
        private Label label2;
        private ElvaroLabelButton btnAssessment;
        private ElvaroLabelButton btnCourse;
        private ElvaroLabelButton btnRehab;
        private ElvaroLabelButton btnAll;

        /// <summary>
        /// Builds the controls only. No handlers are attached and the directory box stays empty, so
        /// the buttons do nothing on a form made this way.
        /// </summary>
        public SettingForm() 
        {
            InitializeComponent();
        }

        public SettingForm(MainForm mainform)
            : base(mainform)
        {
            // InitializeComponent must run first, because InitUI and RegisterEvent both use the
            // controls it creates.
            InitializeComponent();
            InitUI();
            RegisterEvent();
        }

        private void InitUI()
        {
            // The box is read-only, so after this it changes only through the change-folder and
            // default buttons.
            tbDirectory.Text = Program.CurSetting.DownloadFilePath;
        } 

        private void RegisterEvent()
        {
            // Both panels sit at the same location, so exactly one is shown. A White background
            // marks the selected tab.
            lbCache.MouseDown += (s, e) => { lbCache.BackColor = Color.White; lbFile.BackColor = Color.WhiteSmoke; plCache.Show(); plFile.Hide(); };
            lbFile.MouseDown += (s, e) => { lbFile.BackColor = Color.White; lbCache.BackColor = Color.WhiteSmoke; plCache.Hide(); plFile.Show(); };
           

            // The chosen folder is saved at once. Files already downloaded to the old folder are
            // not moved by this handler.
            btnChangeDir.Click += (s, e) =>
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();//新建用户界面对象
                fbd.Description = "请选择文件路径";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string path = fbd.SelectedPath;
                    // Makes sure a separator comes before the appended folder name; a folder already
                    // named for the application is kept as it is.
                    if (!path.EndsWith("\\") && !path.EndsWith("VelmeRel")) 
                    {
                        path += "\\";
                    }

                    // Worked paths: "D:\Data" becomes "D:\Data\" and then "D:\Data\VelmeRel";
                    // "D:\" becomes "D:\VelmeRel"; "D:\VelmeRel" and "D:\MyVelmeRel" are kept as
                    // they are, because both already end with the name.
                    if (!path.EndsWith("VelmeRel")) 
                    {
                        path += "VelmeRel";
                    }

                    tbDirectory.Text = path;
                    // The shared setting object is updated before it is saved, so other code that
                    // reads Program.CurSetting sees the new folder without reloading it.
                    Program.CurSetting.DownloadFilePath = path;
                    RecordHelper.SaveSetting(Program.CurSetting);
                }
                // Dispose runs whether the user picked a folder or cancelled.
                fbd.Dispose();
            };
            btnDefault.Click += (s, e) =>
            {
                tbDirectory.Text = RecordHelper.DefaultDownloadDir;
                // The box and the stored setting are set to the same default value, so they stay
                // in step.
                Program.CurSetting.DownloadFilePath = RecordHelper.DefaultDownloadDir;
                RecordHelper.SaveSetting(Program.CurSetting);
            };
            btnOpen.Click += (s, e) =>
            {
                // If the folder does not exist yet, the click does nothing and shows no message.
                if (Directory.Exists(Program.CurSetting.DownloadFilePath)) 
                {
                    // Explorer gets the folder path as its argument and opens a window on it.
                    System.Diagnostics.Process.Start("explorer.exe", Program.CurSetting.DownloadFilePath);
                }
            };

            // Each button casts its enum value to int, and ResetModule uses that value directly as
            // an index into its four arrays.
            btnAssessment.Click += (s, e) => { ResetModule((int)ModuleType.精准评估); };
            btnRehab.Click += (s, e) => { ResetModule((int)ModuleType.在线康复); };
            btnCourse.Click += (s, e) => { ResetModule((int)ModuleType.云课件); };
            btnAll.Click += (s, e) => { ResetModule((int)ModuleType.全部); };
        }

        /// <summary>
        /// Hover recolors only unselected tabs, so the White selected tab keeps its color.
        /// </summary>
        private void Label_MouseEnter(Object sender, EventArgs e) 
        {
            Label btn = sender as Label;
            if (btn.BackColor != Color.White) 
            {
                btn.BackColor = Color.Gainsboro;
            }
        }

        /// <summary>
        /// Restores unselected tabs to the nav background and leaves the White selected tab alone.
        /// </summary>
        private void Label_MouseLeave(Object sender, EventArgs e)
        {
            Label btn = sender as Label;
            if (btn.BackColor != Color.White)
            {
                btn.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// moduleid must be 0 to 3. Every array is built and moduleNames is indexed before the
        /// confirmation dialog opens, so a value outside that range throws before the user is asked
        /// anything.
        /// </summary>
        private void ResetModule(int moduleid) 
        {
            // All four arrays are indexed by the ModuleType value, so their order must match that
            // enum. Slot 0 is the "all" entry, and the "all" branch never reads slot 0 of the
            // thumbnail or version-record arrays.
            string[] moduleNames = new string[] { "所有模块", "精准评估", "在线康复", "云课件" };
            // Slot 0 holds the download root. A full reset therefore first clears the root's
            // top-level files through the shared step below, while a single-module reset clears
            // that module's own folder there.
            string[] moduleFilePaths = new string[] {
                Program.CurSetting.DownloadFilePath, 
                Program.CurSetting.AssessmentDownloadPath,
                Program.CurSetting.RehabilitationDownloadPath,
                Program.CurSetting.CourseDownloadPath
            };
            string[] moduleThumbPaths = new string[] { "",
                RecordHelper.AssessmentThumbnailDirectoryPath,
                RecordHelper.RehabilitationThumbnailDirectoryPath,
                RecordHelper.CourseThumbnailDirectoryPath
            };
            string[] moduleResourceFilePaths = new string[] { "", 
                RecordHelper.AssessmentLocalVersionPath,
                RecordHelper.RehabilitationLocalVersionPath,
                RecordHelper.CourseLocalVersionPath
            };


            // Nothing is touched unless the user answers Yes.
            if (new YesNoForm("您确定重置" + moduleNames[moduleid] + "模块？").ShowDialog() == DialogResult.Yes) 
            {
                // Any exception from a deletion lands in the catch below. Files deleted before the
                // failure stay deleted, and the form stays open.
                try
                {
                    if (Directory.Exists(moduleFilePaths[moduleid]))
                    {//删除软件文件目录
                        DeleteDirctoryFiles(moduleFilePaths[moduleid]);
                    }

                    // A full reset clears the top-level files of the download root and of each
                    // module's folder, then every module's version record and thumbnail folder.
                    if (moduleid == (int)ModuleType.全部)
                    {//删除下载的所有模块的缩略图文件目录以及资源文件
                        DeleteDirctoryFiles(moduleFilePaths[(int)ModuleType.精准评估]);
                        DeleteDirctoryFiles(moduleFilePaths[(int)ModuleType.在线康复]);
                        DeleteDirctoryFiles(moduleFilePaths[(int)ModuleType.云课件]);
                        // Each version record file is checked before it is deleted, so a module
                        // that was never downloaded does not throw here.
                        if (File.Exists(moduleResourceFilePaths[(int)ModuleType.精准评估]))
                        {
                            File.Delete(moduleResourceFilePaths[(int)ModuleType.精准评估]);
                        }
                        if (File.Exists(moduleResourceFilePaths[(int)ModuleType.在线康复]))
                        {
                            File.Delete(moduleResourceFilePaths[(int)ModuleType.在线康复]);
                        }
                        if (File.Exists(moduleResourceFilePaths[(int)ModuleType.云课件]))
                        {
                            File.Delete(moduleResourceFilePaths[(int)ModuleType.云课件]);
                        }

                        if (Directory.Exists(moduleThumbPaths[(int)ModuleType.精准评估])) 
                        {
                            DeleteDirctoryFiles(moduleThumbPaths[(int)ModuleType.精准评估]);
                        }
                        if (Directory.Exists(moduleThumbPaths[(int)ModuleType.在线康复]))
                        {
                            DeleteDirctoryFiles(moduleThumbPaths[(int)ModuleType.在线康复]);
                        }
                        if (Directory.Exists(moduleThumbPaths[(int)ModuleType.云课件]))
                        {
                            DeleteDirctoryFiles(moduleThumbPaths[(int)ModuleType.云课件]);
                        }
                    }
                    else
                    {//删除对应模块的缩略图文件目录以及资源文件
                        if (File.Exists(moduleResourceFilePaths[moduleid]))
                        {
                            File.Delete(moduleResourceFilePaths[moduleid]);
                        }

                        if (Directory.Exists(moduleThumbPaths[moduleid]))
                        {
                            DeleteDirctoryFiles(moduleThumbPaths[moduleid]);
                        }
                    }
                }
                catch
                {
                    // The return skips the success message and the session restart, so a partly
                    // finished reset leaves the user logged in as before.
                    new MessageForm("该目录下文件正在被占用，请关闭后重试！").ShowDialog(); return;
                }
                // Reached only when every deletion succeeded. Closing the form and switching the
                // login user restarts the session so the modules are downloaded again.
                new MessageForm("重置成功，点击确定重启软件！").ShowDialog();
                // After Dispose and Close, only the mainForm reference is used.
                this.Dispose();
                this.Close();
                mainForm.ChangeLoginUser();
            }
        }

        /// <summary>
        /// Deletes only the files directly inside dir. Subfolders and the folder itself are kept.
        /// The first file that cannot be deleted throws, and files already deleted stay deleted.
        /// </summary>
        private void DeleteDirctoryFiles(string dir) 
        {
            if (Directory.Exists(dir)) 
            {
                Array.ForEach(Directory.GetFiles(dir), f =>
                {
                    File.Delete(f);
                });
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is set to null and never assigned in InitializeComponent, so in practice
            // only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also adjusts controls inherited from the base form, such as lbTitle, panel1, pbMin and
        /// pbClose. plFile and plCache share the point (108, 51). plCache starts hidden and lbFile
        /// starts White, so the file tab is shown first, which matches the selection logic in
        /// RegisterEvent. The SetChildIndex calls at the end bring panel1 to the front of the
        /// z-order.
        /// </summary>
        private void InitializeComponent()
        {
            plNav = new System.Windows.Forms.Panel();
            lbFile = new System.Windows.Forms.Label();
            lbCache = new System.Windows.Forms.Label();
            plFile = new System.Windows.Forms.Panel();
            btnDefault = new AlvoZa.ElvaroLabelButton();
            label4 = new System.Windows.Forms.Label();
            btnOpen = new AlvoZa.ElvaroLabelButton();
            btnChangeDir = new AlvoZa.ElvaroLabelButton();
            tbDirectory = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            plCache = new System.Windows.Forms.Panel();
            btnAll = new AlvoZa.ElvaroLabelButton();
            btnCourse = new AlvoZa.ElvaroLabelButton();
            btnRehab = new AlvoZa.ElvaroLabelButton();
            btnAssessment = new AlvoZa.ElvaroLabelButton();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            plNav.SuspendLayout();
            plFile.SuspendLayout();
            plCache.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Size = new System.Drawing.Size(88, 26);
            this.lbTitle.Text = "系统设置";
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(598, 50);
            // 
            // pbMin
            // 
            this.pbMin.Location = new System.Drawing.Point(542, 10);
            // 
            // pbClose
            // 
            this.pbClose.Location = new System.Drawing.Point(570, 10);
            // 
            // plNav
            // 
            plNav.BackColor = System.Drawing.Color.WhiteSmoke;
            plNav.Controls.Add(lbFile);
            plNav.Controls.Add(lbCache);
            plNav.Location = new System.Drawing.Point(1, 51);
            plNav.Name = "plNav";
            plNav.Size = new System.Drawing.Size(100, 348);
            plNav.TabIndex = 5;
            // 
            // lbFile
            // 
            lbFile.BackColor = System.Drawing.Color.White;
            lbFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbFile.Location = new System.Drawing.Point(0, 0);
            lbFile.Name = "lbFile";
            lbFile.Size = new System.Drawing.Size(100, 35);
            lbFile.TabIndex = 1;
            lbFile.Text = "文件管理";
            lbFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbFile.MouseEnter += new System.EventHandler(Label_MouseEnter);
            lbFile.MouseLeave += new System.EventHandler(Label_MouseLeave);
            // 
            // lbCache
            // 
            lbCache.BackColor = System.Drawing.Color.WhiteSmoke;
            lbCache.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbCache.Location = new System.Drawing.Point(0, 36);
            lbCache.Name = "lbCache";
            lbCache.Size = new System.Drawing.Size(100, 35);
            lbCache.TabIndex = 0;
            lbCache.Text = "模块重置";
            lbCache.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbCache.MouseEnter += new System.EventHandler(Label_MouseEnter);
            lbCache.MouseLeave += new System.EventHandler(Label_MouseLeave);
            // 
            // plFile
            // 
            plFile.Controls.Add(btnDefault);
            plFile.Controls.Add(label4);
            plFile.Controls.Add(btnOpen);
            plFile.Controls.Add(btnChangeDir);
            plFile.Controls.Add(tbDirectory);
            plFile.Controls.Add(label1);
            plFile.Location = new System.Drawing.Point(108, 51);
            plFile.Name = "plFile";
            plFile.Size = new System.Drawing.Size(488, 128);
            plFile.TabIndex = 7;
            // 
            // btnDefault
            // 
            btnDefault.BackColor = System.Drawing.Color.WhiteSmoke;
            btnDefault.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnDefault.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnDefault.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnDefault.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnDefault.Location = new System.Drawing.Point(185, 94);
            btnDefault.Name = "btnDefault";
            btnDefault.Size = new System.Drawing.Size(85, 25);
            btnDefault.TabIndex = 28;
            btnDefault.Text = "恢复默认";
            btnDefault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label4.Location = new System.Drawing.Point(89, 13);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(371, 35);
            label4.TabIndex = 27;
            label4.Text = "软件下载位置（软件较大，请预留至少20G以上的空间）";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen
            // 
            btnOpen.BackColor = System.Drawing.Color.WhiteSmoke;
            btnOpen.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnOpen.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnOpen.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnOpen.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnOpen.Location = new System.Drawing.Point(281, 94);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new System.Drawing.Size(100, 25);
            btnOpen.TabIndex = 26;
            btnOpen.Text = "打开文件夹";
            btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChangeDir
            // 
            btnChangeDir.BackColor = System.Drawing.Color.WhiteSmoke;
            btnChangeDir.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnChangeDir.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnChangeDir.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnChangeDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnChangeDir.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnChangeDir.Location = new System.Drawing.Point(89, 94);
            btnChangeDir.Name = "btnChangeDir";
            btnChangeDir.Size = new System.Drawing.Size(85, 25);
            btnChangeDir.TabIndex = 25;
            btnChangeDir.Text = "更改目录";
            btnChangeDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDirectory
            // 
            tbDirectory.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tbDirectory.Location = new System.Drawing.Point(89, 51);
            tbDirectory.Name = "tbDirectory";
            tbDirectory.ReadOnly = true;
            tbDirectory.Size = new System.Drawing.Size(371, 23);
            tbDirectory.TabIndex = 24;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label1.Location = new System.Drawing.Point(3, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(87, 35);
            label1.TabIndex = 23;
            label1.Text = "文件管理： ";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plCache
            // 
            plCache.Controls.Add(btnAll);
            plCache.Controls.Add(btnCourse);
            plCache.Controls.Add(btnRehab);
            plCache.Controls.Add(btnAssessment);
            plCache.Controls.Add(label3);
            plCache.Controls.Add(label2);
            plCache.Location = new System.Drawing.Point(108, 51);
            plCache.Name = "plCache";
            plCache.Size = new System.Drawing.Size(488, 203);
            plCache.TabIndex = 8;
            plCache.Visible = false;
            // 
            // btnAll
            // 
            btnAll.BackColor = System.Drawing.Color.WhiteSmoke;
            btnAll.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnAll.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnAll.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnAll.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnAll.Location = new System.Drawing.Point(374, 77);
            btnAll.Name = "btnAll";
            btnAll.Size = new System.Drawing.Size(85, 25);
            btnAll.TabIndex = 32;
            btnAll.Text = "全部";
            btnAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCourse
            // 
            btnCourse.BackColor = System.Drawing.Color.WhiteSmoke;
            btnCourse.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnCourse.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnCourse.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnCourse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnCourse.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnCourse.Location = new System.Drawing.Point(279, 76);
            btnCourse.Name = "btnCourse";
            btnCourse.Size = new System.Drawing.Size(85, 25);
            btnCourse.TabIndex = 31;
            btnCourse.Text = "云课件";
            btnCourse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRehab
            // 
            btnRehab.BackColor = System.Drawing.Color.WhiteSmoke;
            btnRehab.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnRehab.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnRehab.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnRehab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnRehab.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnRehab.Location = new System.Drawing.Point(184, 76);
            btnRehab.Name = "btnRehab";
            btnRehab.Size = new System.Drawing.Size(85, 25);
            btnRehab.TabIndex = 30;
            btnRehab.Text = "在线康复";
            btnRehab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAssessment
            // 
            btnAssessment.BackColor = System.Drawing.Color.WhiteSmoke;
            btnAssessment.BackColorMouseDown = System.Drawing.Color.LightGray;
            btnAssessment.BackColorMouseEnter = System.Drawing.Color.Gainsboro;
            btnAssessment.BackColorNormal = System.Drawing.Color.WhiteSmoke;
            btnAssessment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            btnAssessment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnAssessment.Location = new System.Drawing.Point(89, 76);
            btnAssessment.Name = "btnAssessment";
            btnAssessment.Size = new System.Drawing.Size(85, 25);
            btnAssessment.TabIndex = 29;
            btnAssessment.Text = "精准评估";
            btnAssessment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label3.Location = new System.Drawing.Point(89, 13);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(371, 46);
            label3.TabIndex = 28;
            label3.Text = "软件出异常时，可选择模块重置，重置后该模块软件需重新下载。请选择重置模块（完成后软" +
    "件需要重启）：\r\n";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new System.Drawing.Point(3, 13);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(87, 35);
            label2.TabIndex = 24;
            label2.Text = "模块重置";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(plCache);
            this.Controls.Add(plFile);
            this.Controls.Add(plNav);
            this.Name = "SettingForm";
            this.Text = "系统设置";
            this.Controls.SetChildIndex(plNav, 0);
            this.Controls.SetChildIndex(plFile, 0);
            this.Controls.SetChildIndex(plCache, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            plNav.ResumeLayout(false);
            plFile.ResumeLayout(false);
            plFile.PerformLayout();
            plCache.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
