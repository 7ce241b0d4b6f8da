/*
 * Carries the special topic list page: module, type and expert lists, each with its selected ID,
 * the default video ID as a string, and the TopicTeacher entries to show.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SpecialTopicViewModel
    {
        public List<TopicModule> TopicModuleList { get; set; }

        public int CurTopicModuleID { get; set; }

        public List<TopicType> TopicTypeList { get; set; }

        public int CurTopicTypeID { get; set; }

        public List<Expert> ExpertList { get; set; }

        public int CurExpertID { get; set; }

        /// <summary>
        /// 默认播放视频的ID
        /// </summary>
        public string CurVideoID { get; set; }

        public List<TopicTeacher> SpecialTopicTeacher { get; set; }
    }
}
