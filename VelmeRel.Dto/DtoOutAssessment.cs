using VelmeRel.Dto.DtoBasic;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 康复测评实体
    /// </summary>
    public class DtoOutAssessment : DtoLevelEntity
    {
        /// <summary>
        /// 一级分类名称 
        /// </summary>
        public string FirstLevelName { get; set; }

        /// <summary>
        /// 二级分类名称 
        /// </summary>
        public string SecondLevelName { get; set; }

        /// <summary>
        /// 三级分类名称 
        /// </summary>
        public string ThirdLevelName { get; set; }

        /// <summary>
        /// 唯一编码
        /// </summary>
        public string Uid { get; set; }

    }
}
