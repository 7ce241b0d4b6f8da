using VelmeRel.Dto.DtoBasic;
using VelmeRel.Model;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 登陆请求实体
    /// </summary>
    public class DtoInLogin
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
