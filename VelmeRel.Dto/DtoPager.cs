using System.Collections.Generic;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 分页实体类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DtoPager<T>
    {
        /// <summary>
        /// 当前页数
        /// </summary>
        public int CurPage { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总数据条数
        /// </summary>
        public int TotalRows { get; set; }

        /// <summary>
        /// 对应结果实体
        /// </summary>
        public List<T> Result { get; set; }

    }
}
