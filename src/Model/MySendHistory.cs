/*
 * Paged query for the send history of one member and user account.
 */
namespace VelteVik.Model
{
   public class MySendHistory
    {
        public int MemberId { get; set; }

        public int UserAccountId { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; } 
    }
}
