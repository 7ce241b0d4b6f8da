/*
 * Models online-learning browsing: module entries with two-language names, subject entries linked
 * to a parent class, an int for the current choice of each, and a Pager of TbOnlineLearning rows.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class OnlineLearningViewModel
    {
        public List<OnlineLearningModule> ModuleList { get; set; }

        public int CurModuleNo { get; set; }

        public List<OnlineLearningSubject> SubjectList { get; set; }

        public int CurSubjectNo { get; set; }

        public Pager<TbOnlineLearning> CurPager { get; set; }
    }

    /// <summary>
    /// Each module carries its name twice, ClassNameCH and ClassNameEN, plus a URL.
    /// </summary>
    public class OnlineLearningModule
    {
        public int ClassID { get; set; }

        public string ClassNameCH { get; set; }

        public string ClassNameEN { get; set; }

        public string Url { get; set; }
    }

    public class OnlineLearningSubject
    {
        public int ClassID { get; set; }

        public string ClassName { get; set; }

        /// <summary>
        /// ParentClassID is a plain int, and nothing here checks that it matches an existing
        /// module's ClassID.
        /// </summary>
        public int ParentClassID { get; set; }

        public string Url { get; set; }

        public string PictureUrl { get; set; }

        public string Introdution { get; set; }
    }
}
