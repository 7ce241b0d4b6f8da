namespace VelmeRel.Client.Model
{
    /// <summary>
    /// 本地保存的登录帐号（AllUser.tig）
    /// </summary>
    public class LoginAccount
    {
        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 密码（DES加密后的文本，或为空）
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 记住密码
        /// </summary>
        public bool RememberPassword { get; set; }

        /// <summary>
        /// 自动登录
        /// </summary>
        public bool AutoLogin { get; set; }

        /// <summary>
        /// 本地头像路径
        /// </summary>
        public string AvatarPath { get; set; }

        /// <summary>
        /// Two accounts are the same user when their login names match (ordinal), so
        /// RecordHelper.SaveAccount and DelAccount find the stored entry of that user.
        /// </summary>
        public override bool Equals(object obj)
        {
            LoginAccount other = obj as LoginAccount;
            return other != null && string.Equals(other.LoginName, this.LoginName);
        }

        public override int GetHashCode()
        {
            return LoginName == null ? 0 : LoginName.GetHashCode();
        }
    }
}
