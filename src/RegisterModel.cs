/*
 * Registration input: user name, email and password are each required, and the email must also
 * pass the EmailAddress format check.
 */
using System.ComponentModel.DataAnnotations;

namespace RenreRix
{
    public class RegisterModel
    {
        [Required(ErrorMessage = "User Name is required")]
        public string Username { get; set; }

        [EmailAddress]
        [Required(ErrorMessage = "Email is required")]
        public string Email { get; set; }

        [Required(ErrorMessage = "Password is required")]
        public string Password { get; set; }
    }
}
