/*
 * Carries login form input plus an ErrorMessage and ReturnUrl for the response, all as plain
 * properties.
 */
namespace VelmeRel.Model.ViewModel
{
    public class LoginViewModel
    {
        public string LoginName { get; set; }

        public string Password { get; set; }

        public bool RememberMe { get; set; }

        public string ErrorMessage { get; set; }

        public string ReturnUrl { get; set; }
    }
}
