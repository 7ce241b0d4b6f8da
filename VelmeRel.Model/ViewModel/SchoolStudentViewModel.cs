/*
 * One row of a school's student list: a 64-bit RowNum, account and login details, sex, creation
 * and graduation times, and the student's linked teachers as StudentTeacherViewModel entries.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolStudentViewModel
    {
        public long RowNum { get; set; }

        public int AccountID { get; set; }

        public string LoginName { get; set; }

        public string RealName { get; set; }

        public string Sex { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime GraduateTime { get; set; }

        public List<StudentTeacherViewModel> TeacherList { get; set; }
    }
}
