namespace VelmeRel.Client.XForms.Core
{
    /// <summary>
    /// 文档模板
    /// </summary>
    public class XWordModel
    {
        /// <summary>
        /// 分类，模板列表按它分组
        /// </summary>
        public string Category { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string DwonloadUrl { get; set; }
    }
}
