/*
 * Credentials passed to AuthenticateUser; both fields carry Required for data-annotation
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace VelteVik.Model
{
    public class LoginModel
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }

    }
}
