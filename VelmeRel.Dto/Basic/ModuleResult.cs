/*
 * Turns check and pay outcome enums into a ModuleResult holding the value's integer as RCode and
 * the TEnumHelper.GetDescription text as RMsg, building a new object on each call.
 */
using VelmeRel.Tools;

namespace VelmeRel.Dto.Basic
{
    /// <summary>
    /// 基础 返回结果类
    /// </summary>
    public class ModuleResult
    {
        public virtual int RCode { get; set; }

        public virtual string RMsg { get; set; }

    }

    /// <summary>
    /// Both overloads use the same numbers 0 to 4, so RCode alone does not tell a check result from
    /// a pay result; 2 means Sufficient or SelfPaySuccess.
    /// </summary>
    public static class ModuleResultExtendsions
    {
        /// <summary>
        /// 检查模块结果类型描述扩展方法
        /// </summary>
        /// <param name="eValue"></param>
        /// <returns></returns>
        public static ModuleResult GetResult(this CheckResultType eValue)
        {
            return new ModuleResult
            {
                RCode = (int)eValue,
                RMsg = TEnumHelper.GetDescription(eValue)
            };
        }

        /// <summary>
        /// 支付模块结果类型描述扩展方法
        /// </summary>
        /// <param name="eValue"></param>
        /// <returns></returns>
        public static ModuleResult GetResult(this PayResultType eValue)
        {
            return new ModuleResult
            {
                RCode = (int)eValue,
                RMsg = TEnumHelper.GetDescription(eValue)
            };
        }
    }

}
