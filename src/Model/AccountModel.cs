/*
 * Carries a member id with an optional private key or optional seed phrases.
 */
namespace VelteVik.Model
{
    public class AccountModel
    {
        public int MemberId { get; set; }
        public string? PrivateKey { get; set; }

        public string? SeedPhrases { get; set; }
    }
}
