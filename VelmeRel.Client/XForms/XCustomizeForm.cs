/*
 * Shows a fixed set of customization systems as a vertical, scrollable stack of item controls
 * beside a one-button left bar. The IXMain constructor runs the designer layout, then InitRes to
 * build _Models, then InitUI to turn each model into an XCustomizeItem in plContent, and then
 * RegisterEvent to keep item widths matched to the panel when the form resizes. The parameterless
 * constructor runs only the designer layout, so _Models and _Items stay null and no items are
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlvoZa;
using VelmeRel.Client.Properties;
using VelmeRel.Client.XControls;
using VelmeRel.Client.XForms.Core;
using VelmeRel.Client.XForms.Interface;


namespace VelmeRel.Client.XForms
{
    /// <summary>
    /// 定制系统
    /// </summary>
    public class XCustomizeForm : BaseInnerForm
    {
        /// <summary>
        /// 定制系统数据模型集合
        /// </summary>
        List<XCustomizeModel> _Models;

        /// <summary>
        /// 模块项目集合
        /// </summary>
        List<XCustomizeItem> _Items;

        private IContainer components;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public XCustomizeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ixmain"></param>
        public XCustomizeForm(IXMain ixmain)
            : base(ixmain)
        {
            InitializeComponent();
            // InitRes must run before InitUI, because InitUI iterates _Models and would throw a
            // NullReferenceException on a null list.
            InitRes();
            InitUI();
            RegisterEvent();
        }


        #region 数据处理

        /// <summary>
        /// 初始化资源
        /// </summary>
        void InitRes()
        {
            // List order is screen order, because InitUI stacks items top to bottom in this order.
            // Only the entry with HasClient true sets ClientUrl. lbTotal's text is fixed in the
            // designer, so adding or removing entries here does not change it.
            _Models = new List<XCustomizeModel>
            {
                new XCustomizeModel
                {
                    ID = 1,
                    EName = "Articulation",
                    Title = "言语构音定制系统",
                    Icon = Resources.articulation,
                    BriefIntroduction = "言语构音康复定制在构音康复训练课件的基础上，增加并丰富了原有课件的内容。",
                    FullIntroduction = "言语构音康复定制在构音康复训练课件的基础上，增加并丰富了原有课件的内容。在音位对比的模块中，提供了音调高低的对比训练，帮助音调异常的康复对象在构音训练的同时纠正音调问题。",
                    OnlineUrl = "http://www.rehab-portal.example/customize/articulation",
                    PptUrl = "http://www.rehab-portal.example/statichtml/customize/speech/introduction.html",
                    HasClient = false
                },

                new XCustomizeModel
                {
                    ID = 2,
                    EName = "Emotion",
                    Title = "情绪调节定制系统",
                    Icon = Resources.emotion,
                    BriefIntroduction = "可视音乐情绪干预，是根据康复对象一周以来的情绪状态，生成定制的可视音乐，对其情绪进行干预，使情绪逐渐回复到平静状态。",
                    FullIntroduction = "可视音乐情绪干预，是根据康复对象一周以来的情绪状态，生成定制的可视音乐，对其情绪进行干预，使情绪逐渐回复到平静状态。可视音乐由特殊处理的视频画面和正中负性的器乐音乐组成，同步作用于康复对象的听器官和视器官，交互干预其情绪状态。为了准确地评估康复对象的情绪状态，康复师/家长需填写简明情绪量表，当康复对象的情绪状态发生变化时，要重新填写提交。",
                    OnlineUrl = "http://www.rehab-portal.example/customize/emotion",
                    PptUrl = "http://www.rehab-portal.example/statichtml/customize/emotion/introduction.html",
                    HasClient=true,
                    ClientUrl="http://files.rehab-portal.example/ClientSoftware/Customize/Emotion.zip"
                },
                
                new XCustomizeModel
                {
                    ID = 3,
                    EName = "Hearing",
                    Title = "听觉脱敏定制系统",
                    Icon = Resources.hearing,
                    BriefIntroduction = "针对自闭症人群常见的听觉过敏现象。癫痫患者慎用本定制，请在咨询医生后使用。",
                    FullIntroduction = "针对自闭症人群常见的听觉过敏现象。癫痫患者慎用本定制，请在咨询医生后使用。听觉脱敏康复定制利用脱敏疗法及滤波技术，旨在提升使用者的听觉承受力、拓展可接受频域范围，增强使用者听觉适应力，帮助使用者逐步脱敏，恢复身心健康。临床应用：听觉过敏是自闭症人群中常见的听觉异常现象，表现为对某些频率的声音特别敏感，从而产生强烈的不适感，引起情绪波动，有可能是对高频声音过敏，也有可能对低频声音过敏，高频过敏者居多。脱敏疗法主要针对自闭症人群的听觉过敏问题，在临床应用中取得了理想的结果。",
                    OnlineUrl = "http://www.rehab-portal.example/customize/emotionmusic",
                    PptUrl = "http://www.rehab-portal.example/statichtml/customize/hearing/introduction.html",
                    HasClient=false
                },

                new XCustomizeModel
                {
                    ID = 4,
                    EName = "AAC",
                    Title = "辅助沟通定制系统",
                    Icon = Resources.aac,
                    BriefIntroduction = "辅助沟通资源定制旨在协助康复师/教师运用“扩大性与替代性沟通系统”进行沟通能力训练。",
                    FullIntroduction = "辅助沟通资源定制旨在协助康复师/教师运用“扩大性与替代性沟通系统”进行沟通能力训练。该训练方法已被广泛运用于自闭症以及其他沟通障碍人群，包括脑瘫儿童、脑损伤成人患者以及暂时性口语失用患者，并取得公认的效果。通过本版块，康复师/教师可将训练对象的沟通现状，相关评估结果、现阶段的康复方案以及沟通训练中需要用到的图片，提交至平台，康复专家会协同技术人员将图片制作成“录放型沟通辅具”可用的版面。康复师/教师只需直接打印，即可使用。",
                    OnlineUrl = "http://www.rehab-portal.example/yuntherapy/customize",
                    PptUrl = "",
                    HasClient=false
                }

                

                
            };
        }
        #endregion

        #region UI初始化

        /// <summary>
        /// 初始化用户界面
        /// </summary>
        void InitUI()
        {
            // btn1 is the only button in plLeft, so it is marked selected when the page is built.
            btn1.Selected = true;

            _Items = new List<XCustomizeItem>();

            // Empties plContent before new items are added, so the stack is built starting from y
            // = 0.
            this.plContent.ControlsClear();
            this.plContent.Release();

            // prebottom is the top of the next item. Each item is 175 high and placed 10 below the
            // previous one, so the four models land at y = 0, 185, 370 and 555.
            int prebottom = 0;
            _Models.ForEach(m =>
            {
                // X = 15 and width plContent.Width - 30 leave a 15-pixel margin on each side. With
                // the designer width of 1046, each item is 1016 wide.
                var c = new XCustomizeItem(m)
                {
                    Location = new System.Drawing.Point(15, prebottom),
                    Size = new System.Drawing.Size(plContent.Width-30, 175),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };
                // _Items keeps each created item in the same order as _Models.
                this._Items.Add(c);
                this.plContent.Controls.Add(c);
                prebottom = c.Bottom+10;
            });

            this.plContent.ActiveSlidingEffect();
            this.plContent.Focus();
        }


        #endregion

        #region 事件

        /// <summary>
        /// 绑定事件
        /// </summary>
        void RegisterEvent()
        {
            //大小改变，重排
            this.SizeChanged += (s, e) =>
            {
                // On resize, each XCustomizeItem in plContent is set back to plContent.Width - 30,
                // the same rule InitUI uses. Controls of any other type fail the as-cast and are
                // skipped.
                foreach (var i in this.plContent.Controls)
                {
                    var c = i as XCustomizeItem;
                    if (c != null)
                    {
                        c.Width = plContent.Width - 30;
                    }
                }
                // Focus goes back to plContent after each resize, as it does at the end of InitUI.
                this.plContent.Focus();
            };
        }
        #endregion

        //释放所有资源
        protected override void Dispose(bool disposing)
        {
            // This handles only this class's own components field. base.Dispose then releases the
            // base form's container and the controls.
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
            this.plLeft = new AlvoZa.ElvaroPanel();
            this.btn1 = new AlvoZa.ElvaroLeftBarButton();
            this.plContent = new AlvoZa.ElvaroPanel();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lbLine1 = new System.Windows.Forms.Label();
            this.plLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // plLeft
            // 
            this.plLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.plLeft.BackColor = System.Drawing.Color.White;
            this.plLeft.Controls.Add(this.lbLine1);
            this.plLeft.Controls.Add(this.btn1);
            this.plLeft.Location = new System.Drawing.Point(0, 0);
            this.plLeft.Name = "plLeft";
            this.plLeft.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.plLeft.ScrollBarWidth = 10;
            this.plLeft.Size = new System.Drawing.Size(150, 600);
            this.plLeft.TabIndex = 1;
            // 
            // lbLine1
            // 
            this.lbLine1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbLine1.Location = new System.Drawing.Point(0, 70);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new System.Drawing.Size(150, 1);
            this.lbLine1.TabIndex = 11;
            this.lbLine1.Text = "label1";
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn1.ColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(125)))), ((int)(((byte)(255)))));
            this.btn1.Content = "定制项目";
            this.btn1.ContentFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1.GroupId = "plLeft";
            this.btn1.IcoImage = global::VelmeRel.Client.Properties.Resources.item_normal;
            this.btn1.IcoImageSelect = global::VelmeRel.Client.Properties.Resources.item_down;
            this.btn1.IcoLocation = new System.Drawing.Point(25, 10);
            this.btn1.IcoSize = new System.Drawing.Size(100, 50);
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.Name = "btn1";
            this.btn1.Selected = false;
            this.btn1.Size = new System.Drawing.Size(150, 70);
            this.btn1.TabIndex = 1;
            this.btn1.Uid = new System.Guid("662d3107-9d31-45de-ab8d-485c967cdf51");
            // 
            // plContent
            // 
            this.plContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plContent.Location = new System.Drawing.Point(152, 35);
            this.plContent.Name = "plContent";
            this.plContent.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.plContent.ScrollBarWidth = 5;
            this.plContent.Size = new System.Drawing.Size(1046, 545);
            this.plContent.TabIndex = 2;
            // 
            // lbTotal
            // 
            this.lbTotal.BackColor = System.Drawing.Color.Transparent;
            this.lbTotal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTotal.Location = new System.Drawing.Point(170, 7);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(336, 23);
            this.lbTotal.TabIndex = 4;
            this.lbTotal.Text = "共 4 个定制项目。";
            this.lbTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // XCustomizeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1198, 600);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.plContent);
            this.Controls.Add(this.plLeft);
            this.Name = "XCustomizeForm";
            this.Text = "XCustomizeForm";
            this.plLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls: plLeft holds btn1 and the one-pixel divider lbLine1,
        /// plContent holds the generated items, and lbTotal is the caption placed above plContent.
        /// </summary>
        private AlvoZa.ElvaroPanel plLeft;
        private ElvaroPanel plContent;
        private ElvaroLeftBarButton btn1;
        private Label lbTotal;
       private Label lbLine1;
    }
}
