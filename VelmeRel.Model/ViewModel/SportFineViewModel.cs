/*
 * Provides two shapes for the SportFine questionnaire. SportFineViewModel holds the input, with
 * two separate question lists, QuestionAI and QuestionList, that share one OptionList and one
 * AnswerList string. SportFineReportViewModel holds the report, with ScoreList, a sum_zong total,
 * seven per-part sums, an rs_zong text and several string lists for advice and shown questions.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SportFineViewModel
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
        public List<TbScreeningQuestion> QuestionAI { get; set; }
        public List<TbScreeningQuestion> QuestionList { get; set; }
        public List<TbScreeningOption> OptionList { get; set; }
        public string AnswerList { get; set; }
    }

    public class SportFineReportViewModel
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
        /// sum_zong is stored on its own rather than computed from the seven part sums, so any
        /// agreement between them depends on the code that fills the report.
        /// </summary>
        public int sum_zong { get; set; }
        public int sum_zhuishi { get; set; }
        public int sum_zhuawu { get; set; }
        public int sum_tuila { get; set; }
        public int sum_qiu { get; set; }
        public int sum_chuanling { get; set; }
        public int sum_caozuo { get; set; }
        public int sum_xiezi { get; set; }
        /// <summary>
        /// questionshow and adviseshow are separate lists, and nothing here requires them to match
        /// each other, or adviselist, in length or order.
        /// </summary>
        public List<string> questionshow { get; set; }
        public List<string> adviseshow { get; set; }
    }
}
