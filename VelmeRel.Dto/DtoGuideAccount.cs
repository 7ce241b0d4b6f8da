using VelmeRel.Dto.DtoBasic;
using VelmeRel.Model;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 园长导览账户实体
    /// </summary>
    public class DtoGuideAccount
    {
        /// <summary>
        /// 用户名,证件号码
        /// </summary>
        public string LoginName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}
