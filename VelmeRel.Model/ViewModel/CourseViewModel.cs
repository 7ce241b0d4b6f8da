/*
 * Models a course catalogue: a three-level module, subject and content selection, each with an int
 * for the current choice, plus a Pager of TbCourse rows. Module, Subject and Content are the list
 * entries.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class CourseViewModel
    {
        public List<Module> ModuleList { get; set; }

        public int CurModuleNo { get; set; }

        public List<Subject> SubjectList { get; set; }

        public int CurSubjectNo { get; set; }

        public List<Content> ContentList { get; set; }

        public int CurContentNo { get; set; }

        public Pager<TbCourse> CurPager { get; set; }
    }

    /// <summary>
    /// Besides a title and URL, a Module carries IntroList and Target as string lists, so it can
    /// hold several lines of each.
    /// </summary>
    public class Module
    {
        public string Title { get; set; }

        public string ImageUrl { get; set; }

        public List<string> IntroList { get; set; }

        public List<string> Target { get; set; }

        public string Url { get; set; }
    }

    /// <summary>
    /// Subject and Content have the same title/URL shape and differ only in name.
    /// </summary>
    public class Subject
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }

    public class Content
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }
}
