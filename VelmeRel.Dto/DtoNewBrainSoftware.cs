namespace VelmeRel.Dto
{
    /// <summary>
    /// 新脑世界应用实体
    /// </summary>
    public class DtoNewBrainSoftware
    {
        /// <summary>
        /// 新脑世界应用ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 问题类型
        /// </summary>
        public int QuestionType { get; set; }

        /// <summary>
        /// 问题等级
        /// </summary>
        public int QuestionLevel { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string EName { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public string Introduction { get; set; }

    }
}
