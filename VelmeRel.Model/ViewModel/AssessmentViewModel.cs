/*
 * Drives a three-level module, subject and content selection, each with an int marking the current
 * choice, plus the resulting TbAsyncAssessment list.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class AssessmentViewModel
    {
        public List<Module> ModuleList { get; set; }

        public int CurModuleNo { get; set; }

        public List<Subject> SubjectList { get; set; }

        public int CurSubjectNo { get; set; }

        public List<Content> ContentList { get; set; }

        public int CurContentNo { get; set; }

        public List<TbAsyncAssessment> AssessmentList { get; set; }
    }
}
