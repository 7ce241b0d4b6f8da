namespace VelmeRel.Client.Model
{
    /// <summary>
    /// 帐号余额
    /// </summary>
    public class AccountBalance
    {
        /// <summary>
        /// 帐号ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 云币余额
        /// </summary>
        public decimal YunCardPoints { get; set; }
    }
}
