/*
 * Holds one page of UserNotification items with the totalItem count.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GetUserNotificationRespone
    {
        public int totalItem { get; set; }

       public List<UserNotification>  data { get; set; }
    }
}
