/*
 * Gathers one teacher's account, teacher and school entities together with a list of
 * GroupViewModel entries.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class TeacherDetail
    {
        public TbAccount Account { get; set; }

        public TbTeacher Teacher { get; set; }

        public TbSchool School { get; set; }

        public List<GroupViewModel> GroupList { get; set; }
    }
}
