/*
 * Defines row shapes for screening, guide and assessment records seen by a consultant, in pairs.
 * The plain class in each pair carries SchoolName, while its PT twin drops SchoolName and adds an
 * int RoleType. Each pair otherwise shares the same fields. Guide and assessment rows carry a long
 * RowNum besides the int RecordID. Yes/no-looking flags such as IsCompleted, IsChecked and
 * IsOnline are strings, so readers compare text rather than bools.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class ConsultantScreeningRecordViewModel
    {
        public int RecordID { get; set; }

        public int ScreeningItemID { get; set; }
        
        public string SchoolName { get; set; }

        public int TeacherAccountID { get; set; }

        public string TeacherName { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public string IsCompleted { get; set; }

        /// <summary>
        /// SubmitTime is a DateTime and so is DateTime.MinValue when a row never sets it.
        /// </summary>
        public DateTime SubmitTime { get; set; }
    }

    /// <summary>
    /// Same as the screening row above, except that RoleType replaces SchoolName.
    /// </summary>
    public class ConsultantPTScreeningRecordViewModel
    {
        public int RecordID { get; set; }

        public int ScreeningItemID { get; set; }

        public int RoleType { get; set; }

        public int TeacherAccountID { get; set; }

        public string TeacherName { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public string IsCompleted { get; set; }

        public DateTime SubmitTime { get; set; }        
    }

    /// <summary>
    /// RowNum is a long kept apart from RecordID, so a row's position and its record key can
    /// differ.
    /// </summary>
    public class ConsultantGuideRecordViewModel
    {
        public long RowNum { get; set; }

        public int RecordID { get; set; }

        public string SchoolName { get; set; }

        public int TAccountID { get; set; }

        public string TRealName { get; set; }

        /// <summary>
        /// The date and the time of a guide session are split: Date is a DateTime, Time a free
        /// string, so combining them means parsing Time.
        /// </summary>
        public DateTime Date { get; set; }

        public string Time { get; set; }

        public string Note { get; set; }

        public DateTime SubmitTime { get; set; }

        public string IsChecked { get; set; }
    }

    /// <summary>
    /// The PT variant of the guide row, with RoleType instead of SchoolName.
    /// </summary>
    public class ConsultantPTGuideRecordViewModel
    {
        public long RowNum { get; set; }

        public int RecordID { get; set; }

        public int TAccountID { get; set; }

        public int RoleType { get; set; }

        public string TRealName { get; set; }

        public DateTime Date { get; set; }

        public string Time { get; set; }

        public string Note { get; set; }

        public DateTime SubmitTime { get; set; }

        public string IsChecked { get; set; }
    }

    /// <summary>
    /// CreateTime, SubmitTime and ReplyTime are all non-nullable DateTimes, so a step that has not
    /// happened still holds DateTime.MinValue rather than null.
    /// </summary>
    public class ConsultantAssessmentRecordViewModel
    {
        public long RowNum { get; set; }

        public int RecordID { get; set; }

        public string SchoolName { get; set; }

        public string TRealName { get; set; }

        public string SRealName { get; set; }

        public string ModuleName { get; set; }

        public string SubjectName { get; set; }

        public string ContentName { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime SubmitTime { get; set; }

        public DateTime ReplyTime { get; set; }

        public string IsOnline { get; set; }

        public int State { get; set; }
    }

    /// <summary>
    /// The PT variant of the assessment row, with RoleType instead of SchoolName.
    /// </summary>
    public class ConsultantPTAssessmentRecordViewModel
    {
        public long RowNum { get; set; }

        public int RecordID { get; set; }

        public int RoleType { get; set; }

        public string TRealName { get; set; }

        public string SRealName { get; set; }

        public string ModuleName { get; set; }

        public string SubjectName { get; set; }

        public string ContentName { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime SubmitTime { get; set; }

        public DateTime ReplyTime { get; set; }

        public string IsOnline { get; set; }

        public int State { get; set; }
    }
}
