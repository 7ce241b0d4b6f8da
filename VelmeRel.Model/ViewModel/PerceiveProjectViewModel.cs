/*
 * Holds the input side of a perception questionnaire: record and student IDs, the child and
 * respondent details, the question and option lists, and all answers in one AnswerList string.
 * Unlike PerceiveProjectReportViewModel, it has no submission time and no score members.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class PerceiveProjectViewModel
    {
        public int RecordID { get; set; }
        public string Sex { get; set; }
        
        public int StudentAccountID { get; set; }
        
        public string StudentName { get; set; }
        
        public string Name { get; set; }
        
        public string AnswerList { get; set; }

        public List<TbScreeningQuestion> QuestionList { get; set; }

        public List<TbScreeningOption> OptionList { get; set; }

        public string Birthday { get; set; }

        public string Obstruct { get; set; }

        public string Intelligence { get; set; }

        public string hearing { get; set; }

        public string Author { get; set; }

        public string Relationship { get; set; }

        public string Remark { get; set; }

    }
}
