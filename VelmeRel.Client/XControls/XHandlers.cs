using VelmeRel.Model;

namespace VelmeRel.Client.XControls
{
    /// <summary>
    /// XDownloadButton(Ex).Down：点击安装/更新
    /// </summary>
    public delegate void DownHandler();

    /// <summary>
    /// XDownloadButton(Ex).Cancel：点击取消
    /// </summary>
    public delegate void CancelHandler();

    /// <summary>
    /// XDownloadButton(Ex).Open：点击打开
    /// </summary>
    public delegate void OpenHandler();

    /// <summary>
    /// XEnvironmentItem / XEnvironmentButton 的按钮点击
    /// </summary>
    public delegate void BtnClickHandler();

    /// <summary>
    /// XMessageItem.Expand：展开或收起一条处方消息
    /// </summary>
    public delegate void ExpandHandler(TbClientMessage message);

    /// <summary>
    /// XMessageItem.ReduceUnreadMessage：一条消息已设为已读
    /// </summary>
    public delegate void ReduceUnreadMessageHandler();

    /// <summary>
    /// XModelButton.DownloadOrOpen：下载并打开文档模板
    /// </summary>
    public delegate void DownloadOrOpenHandler(string title, string url);
}
