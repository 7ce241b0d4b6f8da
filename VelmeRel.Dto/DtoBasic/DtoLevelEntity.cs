namespace VelmeRel.Dto.DtoBasic
{
    /// <summary>
    /// 数据抽象基类:数据实体(含有分类)
    /// </summary>
    public abstract class DtoLevelEntity
    {

        /// <summary>
        /// 唯一编号 
        /// </summary>
        public virtual int ID { get; set; }

        /// <summary>
        /// 第一层级(设备类型:画室,桌面,手机)编号
        /// </summary>
        public virtual int FirstLevelID { get; set; }

        /// <summary>
        /// 第二层级(业务类型:教室与学校,生活与家庭,职业教育与就业指导)编号
        /// </summary>
        public virtual int SecondLevelID { get; set; }

        /// <summary>
        /// 第三层级(业务分类:建筑设施,办公设施)编号
        /// </summary>
        public virtual int ThirdLevelID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// 缩略图地址
        /// </summary>
        public virtual string Thumbnail { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public virtual string Introduction { get; set; }

    }
}
