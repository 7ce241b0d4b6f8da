/*
 * Flattens one asynchronous assessment record for display, with every time field already a string
 * and the attached files split into three lists by purpose.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class AssessmentReportViewModel
    {
        public int RecordID { get; set; }

        public string StudentName { get; set; }

        public int ClassID { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// All four times are strings, so they arrive preformatted and cannot be compared as dates
        /// without parsing.
        /// </summary>
        public string CreateTime { get; set; }

        public string SubmitTime { get; set; }

        public string ReplyTime { get; set; }

        public string PushTime { get; set; }

        public string AssessmentType { get; set; }

        public int State { get; set; }

        /// <summary>
        /// StateMessage is stored alongside the numeric State, and nothing here derives one from
        /// the other.
        /// </summary>
        public string StateMessage { get; set; }

        public string TeacherName { get; set; }

        /// <summary>
        /// The three file lists share the TbAsyncAssessmentAttachedFile type and are told apart
        /// only by which property holds them.
        /// </summary>
        public List<TbAsyncAssessmentAttachedFile> OrgDataFileList { get; set; }

        public List<TbAsyncAssessmentAttachedFile> PersonalInfoFileList { get; set; }

        public List<TbAsyncAssessmentAttachedFile> ReportFileList { get; set; }
    }
}
