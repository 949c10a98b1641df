/*
 * A notification count in Numbers, alongside a list of notifications.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class UserNotifications
    {
        public int Numbers { get; set; }
        public  List<UserNotification>  data { get; set; }
    }
}
