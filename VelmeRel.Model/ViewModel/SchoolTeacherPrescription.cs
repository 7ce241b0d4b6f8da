/*
 * Pairs a teacher account ID with a PrescriptionNum count and a TotalMinites integer.
 */
namespace VelmeRel.Model.ViewModel
{
    public class SchoolTeacherPrescription
    {
        public int TeacherAccountID{get;set;}

        public int PrescriptionNum { get; set; }

        public int TotalMinites{get;set;}
    }
}
