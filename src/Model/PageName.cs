/*
 * Gathers route paths and sheet or modal names as static strings, so callers share one spelling of
 * each; the class has no access modifier, so it is visible only inside its assembly.
 */
namespace VelteVik.Model
{
    class PageName
    {
        public static string p2p = "/p2p";
        public static string myproduct = "/myproduct";
        public static string p2phistory = "/p2phistory";
        public static string sendhistory = "/sendhistory";
        public static string setup = "/setup";
        public static string buyhistory = "/buyhistory";
        public static string myref = "/myref";
        public static string mining = "/mining";
        public static string saving = "/saving";
        public static string browser = "/browser";
        /// <summary>
        /// Unlike the entries above, these three carry no leading slash.
        /// </summary>
        public static string exchangeActionSheet = "exchangeActionSheet";
        public static string sendActionSheet = "sendActionSheet";
        public static string createWalletModel = "CreateWalletModel";
    }
}
