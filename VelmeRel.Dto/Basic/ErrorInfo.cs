namespace VelmeRel.Dto.Basic
{
    /// <summary>
    /// 基础 返回错误类
    /// </summary>
    public class ErrorInfo
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        public int ErrCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrMsg { get; set; }
    }
}
