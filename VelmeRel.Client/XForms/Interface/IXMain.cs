namespace VelmeRel.Client.XForms.Interface
{
    /// <summary>
    /// 主窗口提供给内页的公用功能接口
    /// </summary>
    public interface IXMain
    {
    }
}
