/*
 * Supplies member-area models. BasicInfoViewModel joins account, teacher and student entities with
 * display strings. RecordViewModel<T,S> is a generic wrapper that pairs a date range and keyword
 * filter with a Pager<T> and an extra payload of type S. ScreeningRecordAI and GuideRecordAI are
 * payload shapes that fit S. The remaining classes are flat rows for assessment, special-topic and
 * practice records.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class BasicInfoViewModel
    {
        /// <summary>
        /// Teacher and Student are both present, and nothing here requires exactly one of them to
        /// be set.
        /// </summary>
        public TbAccount Account { get; set; }

        public TbTeacher Teacher { get; set; }

        public TbStudent Student { get; set; }

        public string SchoolName { get; set; }

        public string Level { get; set; }

        public List<GroupViewModel> GroupList { get; set; }
    }

    /// <summary>
    /// T is the row type inside the Pager and S is any extra payload type; neither has a
    /// constraint, so any type can be used, and StartDay and EndDay are strings rather than dates.
    /// </summary>
    public class RecordViewModel<T,S>
    {
        public string StartDay { get; set; }

        public string EndDay { get; set; }

        public string Keyword { get; set; }

        public Pager<T> CurPager { get; set; }

        public S AI { get; set; }
    }

    /// <summary>
    /// The three string lists are independent, and nothing here ties their lengths or order
    /// together.
    /// </summary>
    public class ScreeningRecordAI
    {
        public List<string> ScrenningNameCHList { get; set; }

        public List<string> ReportUrlList { get; set; }

        public List<string> ScreeningPagerUrlList { get; set; }

        public int CurScreeningItem { get; set; }
    }

    /// <summary>
    /// IsCurRecordExpired defaults to false and Sort is a free string.
    /// </summary>
    public class GuideRecordAI
    {
        public bool IsCurRecordExpired { get; set; }

        public string Sort { get; set; }
    }

    public class AssessmentRecordViewModel
    {
        
        public int ID { get; set; }

        public int ClassID { get; set; }

        public string ModuleName { get; set; }

        public string SubjectName { get; set; }

        public string ContentName { get; set; }

        public int TeacherAccountID { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public int ConsultantAccountID { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime SubmitTime { get; set; }

        public DateTime ReplyTime { get; set; }

        /// <summary>
        /// All four times are non-nullable DateTimes, so any step not yet taken reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime PushTime { get; set; }

        public string IsOnline { get; set; }

        public int State { get; set; }        
    }

    public class SpecialTopicRecordViewModel
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        /// <summary>
        /// The class name is kept in two language variants, ClassNameEN and ClassNameCH, both set
        /// by the caller.
        /// </summary>
        public string ClassNameEN { get; set; }

        public string ClassNameCH { get; set; }

        public int TipicID { get; set; }

        public string TopicType { get; set; }
        
        public DateTime RecordTime { get; set; }

        public string IPAddress { get; set; }

        public string TopicName { get; set; }
    }

    public class SpecialTopicReplyViewModel
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        public int SpecialTopicID { get; set; }

        public int VideoID { get; set; }

        public string Content { get; set; }

        public string TopicName { get; set; }

        public DateTime SubmitTime { get; set; }
    }

    public class PracticeRecordViewModel
    {
        public int ID { get; set; }

        /// <summary>
        /// VideoID is a string in both practice rows, while SpecialTopicReplyViewModel.VideoID is
        /// an int.
        /// </summary>
        public string VideoID { get; set; }

        public string Title { get; set; }

        public DateTime RecordTime { get; set; }

        public string IPAddress { get; set; }
    }

    public class PracticeReplyRecordViewModel
    {
        public int ID { get; set; }

        public string VideoID { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public DateTime SubmitTime { get; set; }
    }
}
