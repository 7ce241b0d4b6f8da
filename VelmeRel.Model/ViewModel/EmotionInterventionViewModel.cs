/*
 * Pairs a TbAccount student list with intervention questions, and a single intervention record
 * with its questions.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class EmotionInterventionViewModel
    {
        public List<TbAccount> StudentList { get; set; }

        public List<TbEmotionInterventionQuestion> QuestionList { get; set; }
    }

    public class EmotionInterventionRecordViewModel
    {
        public TbEmotionInterventionRecord Record { get; set; }

        public List<TbEmotionInterventionQuestion> QuestionList { get; set; }
    }
}
