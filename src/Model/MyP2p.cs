/*
 * Paged query for the P2P records of one member and user account.
 */
namespace VelteVik.Model
{
    public class MyP2p
    {
        public int MemberId { get; set; }
        public int UserAccountId { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
    }
}
