/*
 * Describes the special topic video page and its reply data. SpecialTopicVideoViewModel combines
 * the topic module list, the current module, topic and video IDs, the current topic with its
 * expert, videos and teacher entries, and a VIP flag. TopicModule, TopicType and Expert are small
 * ID and name pairs used in selection lists. ReplyDetailViewModel wraps a list of
 * ReplyAccountTopic entries, and TopicTeacher joins topic details with the expert's real name and
 * avatar.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SpecialTopicVideoViewModel
    {
        public List<TopicModule> TopicList { get; set; }

        public int CurTopicModuleID { get; set; }

        public int CurTopicID { get; set; }

        public TbSpecialTopic CurSpecialTopic { get; set; }

        public int CurVideoID { get; set; }

        public List<TbVideo> SpecialTopicVideoList { get; set; }

        /// <summary>
        /// CurModuleID is a string while CurTopicModuleID is an int; they are separate members and
        /// nothing here keeps them in step.
        /// </summary>
        public string CurModuleID { get; set; }

        public TbExpert SpecialTopicExpert { get; set; }

        public List<TopicTeacher> SpecialTopicTeacher { get; set; }

        public bool IsVIP { get; set; }
    }

    public class TopicModule
    {
        public int TopicModuleID{get;set;}

        public string TopicModuleNameCH { get; set; }

        public string TopicModuleNameEN { get; set; }
    }

    public class TopicType
    {
        public int TopicTypeID{get;set;}

        public string TopicTypeName { get; set; }
    }

    public class Expert
    {
        public int ExpertID { get; set; }

        public string ExpertName { get; set; }
    }

    public class ReplyDetailViewModel
    {
        /// <summary>
        /// This is a public field rather than a property, and it shares its name with its element
        /// type.
        /// </summary>
        public List<ReplyAccountTopic> ReplyAccountTopic;
    }

    public class ReplyAccountTopic
    {
        public int AccountID { get; set; }

        public int SpecialTopicID { get; set; }

        public int VideoID { get; set; }

        public string Content { get; set; }

        public DateTime SubmitTime { get; set; }

        public string AvatarPath { get; set; }

        public string RealName { get; set; }

        /// <summary>
        /// 专题视频名称
        /// </summary>
        public string Title { get; set; }
    }

    public class TopicTeacher
    {
        public int ID { get; set; }

        public int ExpertAccountID { get; set; }

        public string TopicName { get; set; }

        public string Thumbnail { get; set; }

        public string Introduction { get; set; }

        public string PPTUrl { get; set; }

        public string Tags { get; set; }

        public int PvCount { get; set; }

        public int SortedOrder { get; set; }

        public string RealName { get; set; }

        public string AvatarPath { get; set; }
    }
}
