/*
 * Provides two shapes for the SportGross questionnaire. SportGrossViewModel holds the input, with
 * the AI question list and the ordinary question list sharing one OptionList and one AnswerList
 * string. SportGrossReportViewModel holds the report, with ScoreList, a sum_zong total, five
 * per-part sums, an rs_zong text and string lists for advice and shown questions. Unset sums read
 * as 0.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SportGrossViewModel
    {
        public int RecordID { get; set; }
        public int StudentAccountID { get; set; }
        public string StudentName { get; set; }
        public string Birthday { get; set; }
        public string Sex { get; set; }
        public string Intelligence { get; set; }
        public string Author { get; set; }
        public string Relationship { get; set; }
        public string Remark { get; set; }
        public string Obstruct { get; set; }

        /// <summary>
        /// ai问卷
        /// </summary>
        public List<TbScreeningQuestion> QuestionAI { get; set; }
        /// <summary>
        /// 普通问卷
        /// </summary>
        public List<TbScreeningQuestion> QuestionList { get; set; }
        public List<TbScreeningOption> OptionList { get; set; }
        public string AnswerList { get; set; }
    }

    public class SportGrossReportViewModel
    {
        public string StudentName { get; set; }
        public string Birthday { get; set; }
        public string Sex { get; set; }
        public string Intelligence { get; set; }
        public string Author { get; set; }
        public string Relationship { get; set; }
        public string Remark { get; set; }
        public string Obstruct { get; set; }
        public string SubmitTime { get; set; }
        public string AnswerList { get; set; }

        //打分项目
        public List<int> ScoreList { get; set; }
        public string rs_zong { get; set; }
        public List<string> adviselist { get; set; }
        /// <summary>
        /// The total is a separate member from sum_tfp through sum_qiuche and is not derived from
        /// them here, so the filler must set it itself.
        /// </summary>
        public int sum_zong { get; set; }
        public int sum_tfp { get; set; }
        public int sum_zuozhan { get; set; }
        public int sum_zou { get; set; }
        public int sum_paotiao { get; set; }
        public int sum_qiuche { get; set; }
        /// <summary>
        /// questionshow and adviseshow are independent lists; a view that walks them together must
        /// check that both are non-null and of equal length.
        /// </summary>
        public List<string> questionshow { get; set; }
        public List<string> adviseshow { get; set; }
    }
}
