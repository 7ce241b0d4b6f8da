using System.ComponentModel;

namespace VelmeRel.Dto.Basic
{
    /// <summary>
    /// Values become RCode through GetResult; renumbering changes codes clients receive. 3 is
    /// personal account, 4 organization account.
    /// </summary>
    public enum CheckResultType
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
        /// 个人账户云币充足
        /// </summary>
        [Description("个人账户云币充足")]
        Sufficient = 2,

        /// <summary>
        /// 个人账户该模块时间充足或次数充足
        /// </summary>
        [Description("个人账户该模块次数和时间充足")]
        TimeAndCountSufficient = 3,

        /// <summary>
        /// 机构账户该模块时间充足或次数充足
        /// </summary>
        [Description("机构账户该模块次数和时间充足")]
        SchoolTimeAndCountSufficient = 4
    }
}
