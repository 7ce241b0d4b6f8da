using System.Collections.Generic;
namespace VelmeRel.Model
{ 
 /// <summary>
 /// Holds one page of query results; the numbers are stored as given, and nothing here keeps
 /// TotalPages in step with TotalRows and PageSize (e.g. 45 rows at 20 per page would be 3 pages).
 /// </summary>
 public  class Pager<T>
    {

        /// <summary>
        /// 数据总行数
        /// </summary>
        public int TotalRows { get; set; }
        /// <summary>
        /// 每页显示行数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPages { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurPage { get; set; }

        /// <summary>
        /// 当前数据列表
        /// </summary>
        public List<T> ResultList { get; set; }

    }}
