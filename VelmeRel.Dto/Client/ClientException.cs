using System;

namespace VelmeRel.Dto.Client
{
    /// <summary>
    /// 客户端异常实体
    /// </summary>
    public class ClientException
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 客户端版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 操作系统
        /// </summary>
        public string OS { get; set; }

        /// <summary>
        /// 异常详情
        /// </summary>
        public string ExpDetail { get; set; }

        /// <summary>
        /// 提交时间
        /// </summary>
        public string SubmitTime { get; set; }

    }
}
