/*
 * Carries articulation-training data: a question list with confusion strings, and a record view
 * whose push courses are grouped by string key.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class ArticulationViewModel
    {
        public List<TbArticulationTrainingQuestion> QuestionList { get; set; }

        public List<string> ConfusedList { get; set; }        
    }

    public class ArticulationPushCourse
    {
        public string Title { get; set; }

        public string ImageUrl { get; set; }

        public string CourseUrl { get; set; }
    }

    public class ArticulationTrainingRecordViewModel
    {
        public string StudentName { get; set; }

        public int StudentAge { get; set; }

        public string StudentSex { get; set; }

        public string F0 { get; set; }

        public string F0Advice { get; set; }

        /// <summary>
        /// SubmitTime is a string here rather than a DateTime, so any formatting happens before the
        /// value is assigned.
        /// </summary>
        public string SubmitTime { get; set; }

        public int IsDeath { get; set; }

        /// <summary>
        /// Maps each string key to a list of courses, so one key can carry several
        /// ArticulationPushCourse items; the dictionary stays null until assigned.
        /// </summary>
        public Dictionary<string, List<ArticulationPushCourse>> dicPushCourse { get; set; }
    }
}
