/*
 * Outcome of wallet creation, carrying a Member in UserLogin.
 */
namespace VelteVik.Model
{
    public class CreateWalletResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public Member UserLogin { get; set;}

    }
}
