/*
 * Wallet sign-up data held as strings: password, sponsor, secret phrase, machine id and country
 * id.
 */
namespace VelteVik.Model
{
    public class CreateWalletModel
    {
        public string Password { get; set; }
        public string Sponsor { get; set; }
        public string SecretPhrase { get; set; }

        public string MachineId { get; set; }

        public string CountryId { get; set; }

       

    }
}
