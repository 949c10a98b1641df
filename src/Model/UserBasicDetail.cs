namespace VelteVik.Model
{
    public class UserBasicDetail
    {
        public required int UserID { get; set; }

        public required string Password { get; set; }
        
        public required string Address { get; set; }
        public required string SeedPhrases { get; set; }
        public required bool IsBackup { get; set; }

        public required string Country { get; set; }
    }
}
