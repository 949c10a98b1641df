/*
 * Wraps a success flag, error text and one GetUserNotificationRespone page of notifications.
 */
namespace VelteVik.Model
{
    public class GetUserNotificationPageResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public GetUserNotificationRespone data { get; set; }
    }
}
