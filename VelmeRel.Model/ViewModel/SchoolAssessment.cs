/*
 * One assessment row for a school listing. It flattens the module, subject and content IDs with
 * their names, the teacher, student and consultant account IDs, and the creation time. IsOnline is
 * a string and State is an int, so their allowed values come from the code that sets them. The
 * consultant has an ID but no name member.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolAssessment
    {
        public int ID { get; set; }

        public int AssessmentItemID { get; set; }

        public int ModuleID { get; set; }

        public string ModuleName { get; set; }

        public int SubjectID { get; set; }

        public string SubjectName { get; set; }

        public int ContentID { get; set; }

        public string ContentName { get; set; }

        public int TeacherAccountID { get; set; }

        public string TeacherName { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public int ConsultantAccountID { get; set; }

        public DateTime CreateTime { get; set; }

        public string IsOnline { get; set; }

        public int State { get; set; }
    }
}
