/*
 * Pairs a login name with a decimal YunPoints balance, with no validation.
 */
namespace VelmeRel.Model.ViewModel
{
    public class AccountBasicViewModel
    {
        public string LoginName { get; set; }

        public decimal YunPoints { get; set; }
    }
}
