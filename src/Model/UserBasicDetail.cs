/*
 * Basic details of the signed-in user; checkLogin and LoadCurrency treat a UserID above zero as
 * logged in.
 */
namespace VelteVik.Model
{
    public class UserBasicDetail
    {
        public int UserID { get; set; }

        public string Password { get; set; }
        
        public string Address { get; set; }
        public string SeedPhrases { get; set; }
        public bool IsBackup { get; set; }

        public string Country { get; set; }
    }
}
