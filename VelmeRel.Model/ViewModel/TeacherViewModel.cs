/*
 * Pairs a teacher's account entity with the teacher entity so a view receives both together.
 */
namespace VelmeRel.Model.ViewModel
{
    public class TeacherViewModel
    {
        public TbAccount AccountInfo { get; set; }

        public TbTeacher TeacherInfo { get; set; }
    }
}
