/*
 * A flat row of student account and school data. These auto-properties store any value, including
 * null. An unset DateTime stays DateTime.MinValue, since no 1990 fallback applies here.
 */
namespace VelmeRel.Model.ViewModel
{
    using System;

    public class ADStudentViewModel
    {
        public long RowID { get; set; }

        public int ID { get; set; }

        public string LoginName { get; set; }

        public string Moblie { get; set; }

        public string Email { get; set; }

        public string RealName { get; set; }

        public string Sex { get; set; }

        public DateTime CreateTime { get; set; }

        public int State { get; set; }

        public int GraduateState { get; set; }

        public DateTime GraduateTime { get; set; }

        public int SchoolAccountID { get; set; }

        public string SchoolName { get; set; }
    }
}
