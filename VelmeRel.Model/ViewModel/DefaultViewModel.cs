/*
 * Carries a welcome string, a day count and two bool flags; the bools default to false when unset.
 */
namespace VelmeRel.Model.ViewModel
{
    public class DefaultViewModel
    {
        public string WelcomeString { get; set; }

        public int TotalDays { get; set; }

        public bool IsVIP { get; set; }

        public bool IsMoblieChecked { get; set; }
    }
}
