/*
 * Borderless base form that inner pages extend. The constructor that takes IXMain keeps it in the
 * protected iXMain field so subclasses can call the shared functions. The parameterless
 * constructor leaves iXMain null.
 */
using System.Windows.Forms;
using VelmeRel.Client.XForms.Interface;

namespace VelmeRel.Client.XForms
{
    public class BaseInnerForm :Form
    {
        /// <summary>
        /// 公用功能接口
        /// </summary>
        protected IXMain iXMain;

        private System.ComponentModel.IContainer components;

        public BaseInnerForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数，初始化公用功能接口
        /// </summary>
        /// <param name="ixmain"></param>
        public BaseInnerForm(IXMain ixmain)
        {
            InitializeComponent();
            this.iXMain = ixmain;
        }
        //释放所有资源
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container was created.
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseInnerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseInnerForm";
            this.Text = "BaseInnerForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
