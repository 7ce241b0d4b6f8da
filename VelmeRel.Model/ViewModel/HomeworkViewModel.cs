/*
 * Shapes homework data for display. The two colleague rows match except that the PT one has
 * RoleType where the other has SchoolName. HomeworkDetailsViewModel gathers one TbHomework with
 * its files and two reply lists. Each HomeworkReplyViewModel carries its own attached files.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class ColleagueHomeworkViewModel
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        public string RealName { get; set; }

        public string SchoolName { get; set; }

        public string Content { get; set; }

        public string TherapyType { get; set; }

        public string TherapyOperationForm { get; set; }

        public DateTime SubmitTime { get; set; }
    }

    public class ColleaguePTHomeworkViewModel
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        public string RealName { get; set; }

        public int RoleType { get; set; }

        public string Content { get; set; }

        public string TherapyType { get; set; }

        public string TherapyOperationForm { get; set; }

        public DateTime SubmitTime { get; set; }
    }

    /// <summary>
    /// ColleagueReplyList and ConsultantReplyList share HomeworkReplyViewModel, so the split
    /// between them is set by whoever fills them, not by a type difference.
    /// </summary>
    public class HomeworkDetailsViewModel
    {
        public string AuthorName { get; set; }

        public TbHomework Homework { get; set; }

        public List<TbHomeworkAttachedFile> FileList { get; set; }

        public List<HomeworkReplyViewModel> ColleagueReplyList { get; set; }

        public List<HomeworkReplyViewModel> ConsultantReplyList { get; set; }
    }

    public class HomeworkReplyViewModel
    {
        public int ID { get; set; }

        public int HomeworkRecordID { get; set; }

        public int ReplierAccountID { get; set; }

        /// <summary>
        /// ReplierType is an int that sits beside ReplierAccountID and nothing here constrains its
        /// values.
        /// </summary>
        public int ReplierType { get; set; }

        public string RealName { get; set; }

        public string AvatarPath { get; set; }

        public string Content { get; set; }

        public DateTime SubmitTime { get; set; }

        /// <summary>
        /// Each reply keeps its own file list, which stays null until assigned.
        /// </summary>
        public List<TbHomeworkReplyAttachedFile> AttachedFilelist { get; set; }
    }
}
