using System.Collections.Generic;
using VelmeRel.Model;

namespace VelmeRel.Dto
{
    /// <summary>
    /// 康复测评记录上传请求实体
    /// </summary>
    public class DtoAssessmentRecord
    {
        /// <summary>
        /// 康复测评ID
        /// </summary>
        public int ItemID { get; set; }

        /// <summary>
        /// 老师账户ID
        /// </summary>
        public int TeacherAccountID { get; set; }

        /// <summary>
        /// 学生账户ID
        /// </summary>
        public int StudentAccountID { get; set; }

        /// <summary>
        /// 学生姓名
        /// </summary>
        public string StudentName { get; set; }

        /// <summary>
        /// 是否上线 Y上线 N下线
        /// </summary>
        public string IsOnline { get; set; }

        /// <summary>
        /// 附件
        /// </summary>
        public List<TbAsyncAssessmentAttachedFile> AttachFiles { get; set; }

    }
}
