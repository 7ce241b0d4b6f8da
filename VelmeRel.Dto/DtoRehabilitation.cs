using System;
using System.Collections.Generic;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 脑康复软件实体
    /// </summary>
    public class DtoRehabilitation
    {
        /// <summary>
        /// 脑康复软件ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string EName { get; set; }

        /// <summary>
        /// 缩略图地址
        /// </summary>
        public string Thumbnail { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public string Introduction { get; set; }

        /// <summary>
        /// 压缩包大小
        /// </summary>
        public string ZipSize { get; set; }

        /// <summary>
        /// 压缩包地址 (描述: 依次为个人体验版 35M,单台版 1G,局域网版 10G)
        /// </summary>
        public List<string> ZipUrlList { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 单次费用
        /// </summary>
        public decimal Charge { get; set; }

    }
}
