/*
 * Provides three shapes for school screening data. ServiceTeacher gives one teacher's login, real
 * name and remaining count. SchoolServiceScreening groups a total count with a list of such
 * teachers, and TotalCount is stored on its own rather than computed from TList. SchoolScreening
 * is one screening record with teacher and student names, a submit time and an IsCompleted string.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class ServiceTeacher
    {
        public int ID { get; set; }

        public string LoginName{get;set;}

        public string RealName { get; set; }

        public int RemainingCounts { get; set; }
    }

    public class SchoolServiceScreening
    {
        public int TotalCount { get; set; }

        public List<ServiceTeacher> TList { get; set; }
    }

    public class SchoolScreening
    {
        public int ID { get; set; }

        public int ScreeningItemID { get; set; }

        public int TeacherAccountID { get; set; }

        public string TeacherName { get; set; }

        public int StudentID { get; set; }

        public string StudentName { get; set; }

        public DateTime SubmitTime { get; set; }

        public string IsCompleted { get; set; }
    }
}
