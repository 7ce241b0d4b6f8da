using System.Drawing;

namespace VelmeRel.Client.XForms.Core
{
    /// <summary>
    /// 定制系统数据模型
    /// </summary>
    public class XCustomizeModel
    {
        public int ID { get; set; }

        /// <summary>
        /// 英文名，也是客户端的目录名和程序名
        /// </summary>
        public string EName { get; set; }

        public string Title { get; set; }

        public Image Icon { get; set; }

        public string BriefIntroduction { get; set; }

        public string FullIntroduction { get; set; }

        /// <summary>
        /// 在线定制地址
        /// </summary>
        public string OnlineUrl { get; set; }

        /// <summary>
        /// 在线PPT介绍地址
        /// </summary>
        public string PptUrl { get; set; }

        /// <summary>
        /// 是否有可下载的客户端
        /// </summary>
        public bool HasClient { get; set; }

        /// <summary>
        /// 客户端压缩包地址
        /// </summary>
        public string ClientUrl { get; set; }
    }
}
