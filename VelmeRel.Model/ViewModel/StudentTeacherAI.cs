/*
 * Wraps a single State string, whose allowed values depend on the code that sets it.
 */
namespace VelmeRel.Model.ViewModel
{
    public class StudentTeacherAI
    {
        public string State { get; set; }
    }
}
