/*
 * User name and password are both required; model validation fails when either is missing.
 */
using System.ComponentModel.DataAnnotations;

namespace RenreRix
{
    public class LoginModel
    {
        [Required(ErrorMessage = "User Name is required")]
        public string UserName { get; set; }

        [Required(ErrorMessage = "Password is required")]
        public string Password { get; set; }
    }
}
