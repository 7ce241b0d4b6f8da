namespace VelmeRel.Client.Core
{
    /// <summary>
    /// 模块的下载状态
    /// </summary>
    public enum LoadState
    {
        /// <summary>
        /// 未下载（旧控件）
        /// </summary>
        Waiting,
        /// <summary>
        /// 未下载
        /// </summary>
        Unload,
        /// <summary>
        /// 在下载队列中
        /// </summary>
        InDownloadQueue,
        /// <summary>
        /// 轮到下载
        /// </summary>
        ReadyToDownload,
        /// <summary>
        /// 下载中
        /// </summary>
        Loading,
        /// <summary>
        /// 已暂停
        /// </summary>
        Paused,
        /// <summary>
        /// 安装中
        /// </summary>
        UnCompressing,
        /// <summary>
        /// 本地版本与服务器不同
        /// </summary>
        ToBeUpdated,
        /// <summary>
        /// 已安装且为最新
        /// </summary>
        Loaded
    }
}
