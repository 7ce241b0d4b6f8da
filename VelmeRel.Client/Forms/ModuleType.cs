namespace VelmeRel.Client.Forms
{
    /// <summary>
    /// 可重置的模块；值是 SettingForm 中各数组的下标
    /// </summary>
    public enum ModuleType
    {
        全部 = 0,
        精准评估 = 1,
        在线康复 = 2,
        云课件 = 3
    }
}
