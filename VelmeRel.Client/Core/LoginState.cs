namespace VelmeRel.Client.Core
{
    /// <summary>
    /// LoginForm 的登录状态
    /// </summary>
    public enum LoginState
    {
        /// <summary>
        /// 帐号或密码为空
        /// </summary>
        FiledEmpty,
        /// <summary>
        /// 该帐号已在本机登录
        /// </summary>
        LocalLogged,
        /// <summary>
        /// 正在登录
        /// </summary>
        Logining,
        /// <summary>
        /// 网络错误
        /// </summary>
        NetError,
        /// <summary>
        /// 帐号或密码错误
        /// </summary>
        AccountError,
        /// <summary>
        /// 登录成功
        /// </summary>
        LoginSuccess
    }
}
