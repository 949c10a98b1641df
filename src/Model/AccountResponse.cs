/*
 * Wraps a success flag, error text and one UserAccount.
 */
namespace VelteVik.Model
{
    public class AccountResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public UserAccount account { get; set; }
    }
}
