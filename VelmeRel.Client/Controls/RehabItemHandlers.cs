using VelmeRel.Client.Core;

namespace VelmeRel.Client.Controls
{
    /// <summary>
    /// RehabItem.AddToDownloadList：把该条目的训练或作业程序加入下载队列
    /// </summary>
    public delegate void AddToDownloadListHandler(object sender, RehabItemType type);

    /// <summary>
    /// RehabItem.RemoveFromDownloadList：把该条目的训练或作业程序移出下载队列
    /// </summary>
    public delegate void RemoveFromDownloadListHandler(object sender, RehabItemType type);
}
