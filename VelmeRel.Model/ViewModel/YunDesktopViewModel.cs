/*
 * Carries a user name and password pair as plain strings for a view.
 */
namespace VelmeRel.Model.ViewModel
{
    public class YunDesktopViewModel
    {
        public string YunUsername { get; set; }

        public string YunPassword { get; set; }
    }
}
