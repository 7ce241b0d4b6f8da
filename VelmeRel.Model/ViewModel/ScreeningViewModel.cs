/*
 * Holds the screening data shapes. ScreeningViewModel selects a teacher, student and module and
 * carries a list of student accounts. LanguageParentViewModel carries the language questionnaire
 * input, ScreeningRecordViewModel mirrors one stored screening record, and
 * LanguageReportParentViewModel carries the finished report. Answers and scores are single strings
 * in the record and input models, while the report holds scores as List<int>, so moving from one
 * form to the other needs a parse step.
 */
using System;
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class ScreeningViewModel
    {
        public int TeacherID { get; set; }

        public string TeacherName { get; set; }

        public int StudentID { get; set; }

        public string StudentName { get; set; }

        /// <summary>
        /// ModuleID is a string here although SchoolAssessment.ModuleID is an int, so comparing the
        /// two needs a conversion.
        /// </summary>
        public string ModuleID { get; set; }

        public List<TbAccount> StudentList { get; set; }
    }


    //语言理解_家长(语言沟通量表)ScreeningModuleID == 3
    public class LanguageParentViewModel
    {
        //记录ID
        public int RecordID { get; set; }

        //学生姓名
        public int StudentAccountID { get; set; }
        public string StudentName { get; set; }

        //出生年月
        public string Birthday { get; set; }

        //性别
        public string Sex { get; set; }

        //智力状况
        public string Intelligence { get; set; }

        //沟通方式
        public string Communication { get; set; }

        //填表人
        public string Author { get; set; }

        //与学生关系
        public string Relationship { get; set; }

        //备注
        public string Remark { get; set; }

        //题目列表
        public List<TbScreeningQuestion> QuestionList { get; set; }

        //选项列表
        public List<TbScreeningOption> OptionList { get; set; }

        //选择答案列表
        public string AnswerList { get; set; }

        //提交时间
        public string SubmitTime { get; set; }
    }

    /// <summary>
    /// ReportContent, AnswerList and ScoreList are all strings, so their layout is set by the code
    /// that writes the record.
    /// </summary>
    public class ScreeningRecordViewModel
    {
        //记录编号
        public int ID { get; set; }

        //筛查项目编号
        public int ScreeningItemID { get; set; }

        public int TeacherAccountID { get; set; }

        public int StudentAccountID { get; set; }

        public string StudentName { get; set; }

        public string ReportContent { get; set; }

        public DateTime SubmitTime { get; set; }

        public string IsCompleted { get; set; }

        public string AnswerList { get; set; }

        public string ScoreList { get; set; }
    }

    public class LanguageReportParentViewModel
    {
        //基本信息
        public string StudentName { get; set; }
        public string Birthday { get; set; }
        public string Sex { get; set; }
        public string SubmitTime { get; set; }
        public string Intelligence { get; set; }
        public string Communication { get; set; }
        public string AnswerList { get; set; }
        public string Author { get; set; }
        public string Relationship { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// id is a public field, not a property, so Type.GetProperties and anything built on it
        /// skips it.
        /// </summary>
        public int id;

        //打分项目
        public List<int> ScoreList { get; set; }

        //分视图形式显示项目
        public string BasicCommunicationSkills { get; set; }
        public string WordComprehensionExpression1 { get; set; }
        public string SentenceComprehensionExpression { get; set; }

        //建议显示
        public List<string> adviselist { get; set; }

        //超链接显示
        public List<string> Suggestion4CommunicationSkills { get; set; }
        /// <summary>
        /// The four link lists come as suggestion and training pairs for the two report areas; each
        /// list is set on its own and may be null.
        /// </summary>
        public List<string> Training4CommunicationSkills { get; set; }
        public List<string> Suggestion4ComprehensionExpression { get; set; }
        public List<string> Training4ComprehensionExpression { get; set; }
    }
}
