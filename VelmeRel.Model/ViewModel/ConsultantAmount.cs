/*
 * Pairs an account ID with a UserAmount count, both ints that default to 0.
 */
namespace VelmeRel.Model.ViewModel
{
    public class ConsultantAmount
    {
        public int AccountID { get; set; }

        public int UserAmount { get; set; }
    }
}
