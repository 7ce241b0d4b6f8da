namespace VelmeRel.Dto
{
    /// <summary>
    /// 账户实体
    /// </summary>
    public class DtoOutAccount
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 角色类型 1 学生 2 家长 3 教师 4 园长
        /// </summary>
        public int RoleType { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 性别 男 女 保密
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// 头像地址
        /// </summary>
        public string AvatarPath { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

    }
}
