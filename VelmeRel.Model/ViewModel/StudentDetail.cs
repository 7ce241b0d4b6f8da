/*
 * Gathers the account, student and school entities for one student into one object.
 */
namespace VelmeRel.Model.ViewModel
{
    public class StudentDetail
    {
        public TbAccount Account { get; set; }

        public TbStudent Student { get; set; }

        public TbSchool School { get; set; }
    }
}
