/*
 * Plain data carriers with no logic of their own, used by the AD-prefixed models. Flat row shapes
 * cover schools, consultants, appliances, courses, special topics, experts, practice videos, user
 * advice and assessment software. The two edit models bundle a TbAccount with the matching school
 * or consultant entity. ADService describes one module's date and count limits and is reused both
 * singly and in lists. Every member is an auto-property, so reference-typed members stay null and
 * value-typed ones hold their defaults (0, DateTime.MinValue) until a caller sets them.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    /// <summary>
    /// Holds only a State string, which nothing here validates; ADConsultantViewModel has a State
    /// of type int instead, so the two cannot be compared directly.
    /// </summary>
    public class ADStudentTeacherAI
    {
        public string State { get; set; }
    }

    public class ADSchoolViewModel
    {
        public int ID { get; set; }

        /// <summary>
        /// RowID is a long kept separately from the int ID, and neither is derived from the other
        /// in this class.
        /// </summary>
        public long RowID { get; set; }

        public string SchoolName { get; set; }

        public string ContactPerson { get; set; }

        public string Address { get; set; }

        public string WebsiteAddress { get; set; }

        public string ZipCode { get; set; }

        public DateTime JoinTime { get; set; }

        public string Introduction { get; set; }

        public string UniqueCode { get; set; }

        /// <summary>
        /// The three capacity limits are plain ints that default to 0, and nothing here rejects
        /// negative values or checks the limits against each other.
        /// </summary>
        public int MaxTeacherNum { get; set; }

        public int MaxVIPTeacherNum { get; set; }

        public int MaxStudentNum { get; set; }

        public int Category { get; set; }

        /// <summary>
        /// Category and StrCategory are stored independently, so whoever fills this object has to
        /// keep the text consistent with the number.
        /// </summary>
        public string StrCategory { get; set; }

        public List<TbAccount> ConsultantList { get; set; }
    }

    /// <summary>
    /// Gathers everything an edit screen for one school needs in one object: the account and school
    /// entities, the module services, account lists and consultant choices.
    /// </summary>
    public class ADEditSchoolViewModel
    {
        public TbAccount Account { get; set; }

        public TbSchool School { get; set; }

        /// <summary>
        /// SpecialTopic, Practice, YunCourse and YunDesktop each hold one ADService, while
        /// Screening, Assessment, AssessmentConsultant and Customize are lists, so those modules
        /// can carry several service entries at once.
        /// </summary>
        public ADService SpecialTopic { get; set; }

        public ADService Practice { get; set; }

        public List<ADService> Screening { get; set; }

        public List<ADService> Assessment { get; set; }

        public List<ADService> AssessmentConsultant { get; set; }

        public List<ADService> Customize { get; set; }

        public ADService YunCourse { get; set; }

        public ADService YunDesktop { get; set; }

        public List<YunDesktopViewModel> YunDesktopAccountList { get; set; }

        public List<SchoolTeacherViewModel> VIPTeacherList { get; set; }

        public List<TbAccount> ConsultantList { get; set; }

        /// <summary>
        /// CurConsultantID defaults to 0 when unset, and nothing here ensures it matches an entry
        /// in ConsultantList.
        /// </summary>
        public int CurConsultantID { get; set; }
    }

    /// <summary>
    /// Describes one module's limits; the same shape is used for every service slot in
    /// ADEditSchoolViewModel.
    /// </summary>
    public class ADService
    {
        /// <summary>
        /// ModuleID is a string here, whereas ADCourseViewModel.ModuleID is an int, so comparing
        /// them needs a conversion.
        /// </summary>
        public string ModuleID { get; set; }

        public string ModuleName { get; set; }

        /// <summary>
        /// The limit flags are strings rather than bools, so Deadline and RemainingCounts are
        /// stored whatever the flags say, and a reader must test the flag text before trusting
        /// them.
        /// </summary>
        public string HasDateLimited { get; set; }

        public DateTime Deadline { get; set; }

        public string HasCountLimited { get; set; }

        public int RemainingCounts { get; set; }
    }

    public class ADConsultantViewModel
    {
        public int AccountID { get; set; }

        public long RowID { get; set; }

        public string RealName { get; set; }

        public string LoginName { get; set; }

        public string Sex { get; set; }

        public string Email { get; set; }

        public string QQ { get; set; }

        public string Moblie { get; set; }

        public DateTime CreateTime { get; set; }

        public string Introduction { get; set; }

        public int Group { get; set; }

        public string Password { get; set; }

        public int State { get; set; }

        public int SchoolAccountID { get; set; }

        public string SchoolName { get; set; }
    }

    /// <summary>
    /// Pairs the flattened CurConsultant row with the TbAccount and TbConsultant entities, so one
    /// edit model carries both the display row and the editable records.
    /// </summary>
    public class ADEditConsultantViewModel
    {
        public ADConsultantViewModel CurConsultant { get; set; }

        public TbAccount Account { get; set; }

        public TbConsultant Consultant { get; set; }
    }

    public class ADApplianceViewModel
    {
        public long RowID { get; set; }

        public int ID { get; set; }

        public int ClassID { get; set; }

        public string ClassName { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public string Introduction { get; set; }

        public string Thumbnail { get; set; }

        public string TaobaoLink { get; set; }

        public string Tags { get; set; }

        public int PvCount { get; set; }
    }

    public class ADCourseViewModel
    {
        public long RowID { get; set; }

        public int CourseID { get; set; }

        public string CourseName { get; set; }

        public int ModuleID { get; set; }

        public string ModuleName { get; set; }

        public int SubjectID { get; set; }

        public int ContentID { get; set; }

        public string Introduction { get; set; }

        public string DownloadUrl { get; set; }

        public string ImageUrl { get; set; }

        public string Tags { get; set; }

        public int DownloadCount { get; set; }

        public string YunBrowserName { get; set; }

        public string YunValue { get; set; }

        public int SortedID { get; set; }

        public int ClientID { get; set; }
    }

    public class ADSpecialTopicViewModel
    {
        public long RowID { get; set; }

        public int ID { get; set; }

        public int ExpertAccountID { get; set; }

        public string RealName { get; set; }

        public string TopicName { get; set; }

        public string Thumbnail { get; set; }

        public string Introduction { get; set; }

        public string PPTUrl { get; set; }

        public string Tags { get; set; }

        public int PvCount { get; set; }

        public int SortedOrder { get; set; }
    }

    public class ADExpertViewModel
    {
        public int ID { get; set; }

        public string RealName { get; set; }

        public string Introduction { get; set; }
    }

    public class ADPracticeViewModel
    {
        public long RowID { get; set; }

        public int ID { get; set; }

        public int ViedeoID { get; set; }

        public string Title { get; set; }

        public string Tags { get; set; }

        public int Duration { get; set; }

        public string Category { get; set; }

        public int PvCount { get; set; }

        public string Introduction { get; set; }

        public string Thumbnail { get; set; }

        public string IsShow { get; set; }
    }

    public class ADUserAdviceViewModel
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        public string Content { get; set; }

        public string Email { get; set; }

        public DateTime SubmitTime { get; set; }

        public string IPAddress { get; set; }

        public string FilePath { get; set; }

        public string Moblie { get; set; }
    }

    public class ADAssessmentSoftwareViewModel
    {
        public int ID { get; set; }

        public int AssessmentItemID { get; set; }

        public string AssessmentItemName { get; set; }

        public string VersionNumber { get; set; }

        public string ZipUrl { get; set; }

        public string ZipSize { get; set; }

        public DateTime SubmitTime { get; set; }

        /// <summary>
        /// Note is the only free-text field; SubmitTime is a DateTime, so it is DateTime.MinValue
        /// when never set.
        /// </summary>
        public string Note { get; set; }        
    }

    public class ADAssessmentSoftwareAI
    {
        public string Show { get; set; }
    }
}
