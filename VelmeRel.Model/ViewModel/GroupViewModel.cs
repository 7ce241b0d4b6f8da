/*
 * Links a teacher account ID to one group's ID and name.
 */
namespace VelmeRel.Model.ViewModel
{
    public class GroupViewModel
    {
        public int TeacherAccountID { get; set; }

        public int GroupID { get; set; }

        public string GroupName { get; set; }
    }
}
