/*
 * Carries a perception questionnaire report for display. It has the same record, child and
 * respondent fields as PerceiveProjectViewModel plus SubmitTime, followed by three numbered runs
 * of nine members each: integer PGresult scores, PDresul texts and KFsuggest texts. Nothing here
 * links a PGresult to the PDresul or KFsuggest with the same number, so any such pairing is made
 * by the code that fills them.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class PerceiveProjectReportViewModel
    {
        public int RecordID { get; set; }

        public string Sex { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// All answers live in this one string, so reading a single answer means splitting it the
        /// same way the writer joined it.
        /// </summary>
        public string AnswerList { get; set; }

        public List<TbScreeningQuestion> QuestionList { get; set; }

        public List<TbScreeningOption> OptionList { get; set; }

        public string Birthday { get; set; }

        public string Obstruct { get; set; }

        /// <summary>
        /// 智力状况
        /// </summary>
        public string Intelligence { get; set; }

        /// <summary>
        /// 听障类型
        /// </summary>
        public string hearing { get; set; }

        /// <summary>
        /// 填表人
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// 填表人与儿童关系
        /// </summary>
        public string Relationship { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// SubmitTime is text here, unlike the DateTime used by several other view models, so it is
        /// shown as stored.
        /// </summary>
        public string SubmitTime { get; set; }

        //打分部分
        public int PGresult1 { get; set; }
        public int PGresult2 { get; set; }
        public int PGresult3 { get; set; }
        public int PGresult4 { get; set; }
        public int PGresult5 { get; set; }
        public int PGresult6 { get; set; }
        public int PGresult7 { get; set; }
        public int PGresult8 { get; set; }
        public int PGresult9 { get; set; }
        /// <summary>
        /// ScoreList is independent of the nine PGresult members, and setting one does not set the
        /// other.
        /// </summary>
        public List<int> ScoreList { get; set; }

        //回报部分
        public string PDresul1 { get; set; }
        public string PDresul2 { get; set; }
        public string PDresul3 { get; set; }
        public string PDresul4 { get; set; }
        public string PDresul5 { get; set; }
        public string PDresul6 { get; set; }
        public string PDresul7 { get; set; }
        public string PDresul8 { get; set; }
        public string PDresul9 { get; set; }

        //方案部分
        public string KFsuggest1 { get; set; }
        public string KFsuggest2 { get; set; }
        public string KFsuggest3 { get; set; }
        public string KFsuggest4 { get; set; }
        public string KFsuggest5 { get; set; }
        public string KFsuggest6 { get; set; }
        public string KFsuggest7 { get; set; }
        public string KFsuggest8 { get; set; }
        public string KFsuggest9 { get; set; }
    }
}
