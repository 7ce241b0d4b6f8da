/*
 * One row of a school's teacher list: a 64-bit RowNum, account and login details, sex, creation
 * time, an IsVIP flag held as a string rather than a bool, and the teacher's groups as
 * GroupViewModel entries.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolTeacherViewModel
    {
        public long RowNum { get; set; }

        public int AccountID { get; set; }

        public string LoginName { get; set; }

        public string RealName { get; set; }

        public string Sex { get; set; }

        public DateTime CreateTime { get; set; }

        public string IsVIP { get; set; }

        public List<GroupViewModel> GroupList { get; set; }
    }
}
