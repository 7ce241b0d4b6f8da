namespace VelmeRel.Dto
{
    /// <summary>
    /// 课程查询实体
    /// </summary>
    public class DtoInCourseQuery
    {
        /// <summary>
        /// 一级分类ID
        /// </summary>
        public int FirstLevelID { get; set; }

        /// <summary>
        /// 二级分类ID
        /// </summary>
        public int SecondLevelID { get; set; }

        /// <summary>
        /// 三级分类ID
        /// </summary>
        public int ThirdLevelID { get; set; }

        /// <summary>
        /// 第几页
        /// </summary>
        public int CurPage { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }

     }
}
