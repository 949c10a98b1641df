/*
 * Query for a member's notifications by page size and page index.
 */
namespace VelteVik.Model
{
    public class GetUserNotification
    {
        public int MemberId { get; set; }

        public int PageSize { get; set;}

        public int PageIndex { get; set;}
    }
}
