namespace VelmeRel.Client.XForms
{
    /// <summary>
    /// XHistoryUsersForm.SelectItem：选中第 index 个历史帐号
    /// </summary>
    public delegate void SelectItemHandler(int index);

    /// <summary>
    /// XLoginForm.LoginSuccess：登录成功（在登录线程上触发）
    /// </summary>
    public delegate void LoignSuccessHandler();
}
