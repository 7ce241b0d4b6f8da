/*
 * Carries registration input. SchoolId is a string, while the account IDs used elsewhere are ints.
 * No property is validated.
 */
namespace VelmeRel.Model.ViewModel
{
    public class RegisterViewModel
    {
        public string LoginName { get; set; }

        public string Password { get; set; }

        public int RoleType { get; set; }

        public string Moblie { get; set; }

        public string Email { get; set; }

        public string UniqueCode { get; set; }

        public string SchoolId { get; set; }
    }
}
