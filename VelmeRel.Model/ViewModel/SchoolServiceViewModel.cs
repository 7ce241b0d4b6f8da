/*
 * Groups one school with eight service slots, each a ServiceModel that holds a deadline and a
 * remaining count. The region labels only name the slots, and an unassigned slot is null.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolServiceViewModel
    {
        public TbSchool School { get; set; }

        #region 专题
        public ServiceModel SpecialTopic { get; set; }
        #endregion

        #region 练习
        public ServiceModel Practice { get; set; }
        #endregion

        #region 筛查
        public ServiceModel Screening { get; set; }
        #endregion

        #region 评估
        public ServiceModel Assessment { get; set; }
        #endregion

        #region 评估咨询
        public ServiceModel AssessmentConsultant { get; set; }
        #endregion

        #region 定制
        public ServiceModel Customize { get; set; }
        #endregion

        #region 处方
        public ServiceModel Course { get; set; }
        #endregion

        #region 云桌面
        public ServiceModel Desktop { get; set; }
        #endregion
    }

    /// <summary>
    /// Unset, Deadline reads as DateTime.MinValue and RemainingCounts as 0, so a view cannot tell
    /// an unset slot from one that really holds those values.
    /// </summary>
    public class ServiceModel
    {
        public DateTime Deadline { get; set; }

        public int RemainingCounts { get; set; }
    }
}
