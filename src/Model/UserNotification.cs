/*
 * One notification: icon, content, title, link and creation time, with lower-case property names.
 */
using System;

namespace VelteVik.Model
{
  public class UserNotification
    {
        public string icon { get; set; }
        public string content { get; set; }
        public string title { get; set; }
        public string link { get; set; }

        public DateTime created { get; set; }
    }
}
