/*
 * Process-wide state held in static properties: the service base address plus the signed-in user's
 * details, notifications, cart, networks, assets and accounts.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class Setting
    {
        public static string BaseUrl { get; set; } = "https://services.shop.example/";
        /// <summary>
        /// Every property below starts null until some code assigns it.
        /// </summary>
        public static UserBasicDetail? UserBasicDetail { get; set; }
        public static UserNotifications? userNotifications { get; set; }
        public static UserCart? userCart { get; set; }
        public static List<Networks>? userNetworks { get; set; }
        public static List<Networks>? fullNetworks { get; set; }

        /// <summary>
        /// networksActive and accountActive hold the current selection; nothing here keeps them in
        /// step with the lists.
        /// </summary>
        public static Networks? networksActive { get; set; }
        public static List<Asset>? assetsActive { get; set; }
        public static List<Account>? userAccount { get; set; }
        public static Account? accountActive { get; set; }
    }
}
