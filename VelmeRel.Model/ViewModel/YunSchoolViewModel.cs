/*
 * Groups schools under titled classes: the view model holds a list of SchoolClass entries, each
 * with a title and its own list of TbSchool entities.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class YunSchoolViewModel
    {
        public List<SchoolClass> SchoolClassList { get; set; }
    }

    public class SchoolClass
    {
        public string Title { get; set; }

        public List<TbSchool> SchoolList { get; set; }
    }
}
