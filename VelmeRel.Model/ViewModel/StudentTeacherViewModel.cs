/*
 * Links a student account ID to one teacher account ID and that teacher's real name.
 */
namespace VelmeRel.Model.ViewModel
{
    public class StudentTeacherViewModel
    {
        public int StudentAccountID { get; set; }

        public int TeacherAccountID { get; set; }

        public string TeacherRealName { get; set; }
    }
}
