using System.ComponentModel;

namespace VelmeRel.Dto.Basic
{
    /// <summary>
    /// Numbering mirrors CheckResultType on purpose of shared codes 0 to 4; 2 to 4 report a
    /// completed deduction.
    /// </summary>
    public enum PayResultType
    {
        /// <summary>
        /// 该模块不存在
        /// </summary>
        [Description("该模块不存在")]
        ModuleNotExist = 0,

        /// <summary>
        /// 个人账户云币余额不足
        /// </summary>
        [Description("个人账户云币余额不足")]
        Insufficient = 1,

        /// <summary>
        /// 个人账户扣除云币成功
        /// </summary>
        [Description("个人账户扣除云币成功")]
        SelfPaySuccess = 2,

        /// <summary>
        /// 个人账户该模块时间充足或次数扣除成功
        /// </summary>
        [Description("个人账户该模块时间充足或次数扣除成功")]
        TimeAndCountSufficient = 3,

        /// <summary>
        /// 机构账户该模块时间充足或次数扣除成功
        /// </summary>
        [Description("机构账户该模块时间充足或次数扣除成功")]
        SchoolTimeAndCountSufficient = 4
    }
}
