/*
 * One customization entry linking a teacher and a student by ID and name, with its submission time
 * and a URL. RType separates the two kinds of entry named in its comment, and nothing here stops
 * other integer values from being set.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolCustomize
    {
        /// <summary>
        /// 0为筛查评估，1为处方
        /// </summary>
        public int RType { get; set; }

        public int ID { get; set; }

        public int TeacherAccountID { get; set; }

        public string TeacherName { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public DateTime SubmitTime { get; set; }

        public string Url { get; set; }
    }
}
