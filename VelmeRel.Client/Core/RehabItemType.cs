namespace VelmeRel.Client.Core
{
    /// <summary>
    /// 康复条目的两个程序
    /// </summary>
    public enum RehabItemType
    {
        /// <summary>
        /// 训练（专用软件）
        /// </summary>
        Tarining,
        /// <summary>
        /// 作业
        /// </summary>
        Homework
    }
}
