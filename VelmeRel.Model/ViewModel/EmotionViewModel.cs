/*
 * Holds the input side of an emotion questionnaire: record and student IDs, the child and
 * respondent details, the questions as TbScreeningQuestion entries, and all answers packed into
 * one AnswerList string whose layout is set by the code that writes and parses it.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class EmotionViewModel
    {
        public int RecordID { get; set; }
        public int StudentAccountID { get; set; }
        public string StudentName { get; set; }
        public string Birthday { get; set; }
        public string Sex { get; set; }
        public string Illness { get; set; }
        public string Drug { get; set; }
        public string Author { get; set; }
        public string Relationship { get; set; }
        public string Remark { get; set; }

        public List<TbScreeningQuestion> QuestionList { get; set; }
        public string AnswerList { get; set; }
        public string SubmitTime { get; set; }
    }
}
