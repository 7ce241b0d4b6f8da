namespace VelmeRel.Dto
{
    /// <summary>
    /// 课程分类实体
    /// </summary>
    public class DtoOutCourseClass
    {
        /// <summary>
        /// 课程课程分类ID
        /// </summary>
        public int ClassID { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 分类父节点ID
        /// </summary>
        public int ParentID { get; set; }

    }
}
