/*
 * Maps each error kind to a fixed integer and a description text, and builds an ErrorInfo from any
 * value through the GetError extension.
 */
using System.ComponentModel;
using VelmeRel.Tools;

namespace VelmeRel.Dto.Basic
{
    /// <summary>
    /// Codes run from -1 for ServerError up to 3, so a negative ErrCode is a valid result.
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// 服务器错误
        /// </summary>
        [Description("服务器错误")]
        ServerError = -1,

        /// <summary>
        /// 账户错误
        /// </summary>
        [Description("账户无效,用户名或密码错误")]
        AccountInvalidate = 0,

        /// <summary>
        /// 签名过期
        /// </summary>
        [Description("签名无效,签名凭证错误或过期")]
        TokenInvalidate = 1,

        /// <summary>
        /// 参数错误
        /// </summary>
        [Description("参数错误,参数不符合要求")]
        ParaError = 2,

        /// <summary>
        /// 结果为空
        /// </summary>
        [Description("结果为空")]
        EmptyResult = 3,
    }

    public static class ErrorInfoExtendsions
    {
        /// <summary>
        /// 错误类型描述扩展方法
        /// </summary>
        /// <param name="eValue"></param>
        /// <returns></returns>
        public static ErrorInfo GetError(this ErrorType eValue)
        {
            // ErrCode is the cast integer, e.g. TokenInvalidate gives 1; ErrMsg is what
            // TEnumHelper.GetDescription returns for it.
            return new ErrorInfo
            {
                ErrCode = (int)eValue,
                ErrMsg = TEnumHelper.GetDescription(eValue)
            };
        }
    }
}
