/*
 * Holds the input side of a social questionnaire: record and student IDs, the child and respondent
 * details, the question list, and all answers in one AnswerList string. It has no option list,
 * unlike PerceiveProjectViewModel and the Sport view models.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SocialViewModel
    {
        public int RecordID { get; set; }
        public int StudentAccountID { get; set; }
        public string StudentName { get; set; }
        public string Birthday { get; set; }
        public string Sex { get; set; }
        public string Author { get; set; }
        public string Relationship { get; set; }
        public string Remark { get; set; }

        public List<TbScreeningQuestion> QuestionList { get; set; }
        public string AnswerList { get; set; }
    }
}
