using VelmeRel.Dto.DtoBasic;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 课程实体
    /// </summary>
    public class DtoOutCourse : DtoLevelEntity
    {
        /// <summary>
        /// 云浏览器名称
        /// </summary>
        public string YunBrowserName { get; set; }

        /// <summary>
        /// 云浏览路径
        /// </summary>
        public string YunValue { get; set; }

    }
}
