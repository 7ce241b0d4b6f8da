namespace VelmeRel.Client.Core
{
    /// <summary>
    /// 经典客户端的模块窗口
    /// </summary>
    public enum InnerFormType
    {
        /// <summary>
        /// 精准评估（AssessmentForm）
        /// </summary>
        Assessment,
        /// <summary>
        /// 康复课件（CourseForm）
        /// </summary>
        Course,
        /// <summary>
        /// 精准康复（RehabilitationForm）
        /// </summary>
        Rehabilitation,
        /// <summary>
        /// 云讲台（YundesktopForm）
        /// </summary>
        Yundesktop
    }
}
