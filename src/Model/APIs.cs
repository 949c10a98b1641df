/*
 * Holds the relative endpoint paths of the backend API. Each path is joined to a base URL before a
 * request is sent, as EventService.LoadCurrency does with GetAmountCurrency. The paths are grouped
 * by the controller segment after "Api/": Members, UserAccounts, Categories, Blockchains and
 * UserNotifications.
 */
namespace VelteVik.Model
{
    /// <summary>
    /// The class has no instance state and every member is static, so reading a path never needs an
    /// instance.
    /// </summary>
    internal class APIs
    {
        public APIs()
        {
        }

        /// <summary>
        /// The paths have no leading slash, so the base URL they are joined to must end with one
        /// for the result to form a valid address.
        /// </summary>
        public static string AuthenticateUser = "Api/Members/AuthenticateUser";
        public static string CreateUserWallet = "Api/Members/CreateUserWallet";
        public static string ImportUserWallet = "Api/Members/ImportUserWallet";

        public static string CreateUserAccounts = "Api/UserAccounts/CreateUserAccounts";
        public static string ImportUserAccounts = "Api/UserAccounts/ImportUserAccounts";

        public static string GetTopCategories = "Api/Categories/GetTopCategories";
        public static string GetCategories = "Api/Categories/GetCategories";

        //get product by categories
        public static string GetProductByCategories = "Api/Categories/GetProductByCategories";

        /// <summary>
        /// The Blockchains group covers balances, token lookup and price, transfers, swap quotes
        /// and swaps, and peer-to-peer prices and posts.
        /// </summary>
        public static string GetAmountCurrency = "Api/Blockchains/GetAmountCurrency";
        public static string GetTokenByContract = "Api/Blockchains/GetTokenByContract";
        /// <summary>
        /// This is the only path here that ends with a slash, so any text concatenated after it
        /// becomes a further path segment.
        /// </summary>
        public static string GetTokenPrice = "Api/Blockchains/GetTokenPrice/";
        public static string SendAsset = "Api/Blockchains/SendAsset";
        public static string GetAmountOutBSCToken = "Api/Blockchains/GetAmountOutBSCToken";
        public static string SwapAsset = "Api/Blockchains/SwapAsset";
        public static string GetP2PPrice = "Api/Blockchains/GetP2PPrice";
        public static string PostP2P = "Api/Blockchains/PostP2P";
        public static string GetP2pCom = "Api/Blockchains/GetP2pCom";
        public static string GetMyP2pCom = "Api/Blockchains/GetMyP2pCom";

        //GetUserNotification
        public static string GetUserNotification = "Api/UserNotifications/GetUserNotification";

        //GetMyProduct
        public static string GetMyProduct = "Api/Categories/GetMyProduct";

        //UpdateMarkedUsed
        public static string UpdateMarkedUsed = "Api/Categories/UpdateMarkedUsed";

        //SendProduct
        public static string SendProduct = "Api/Categories/SendProduct";

        //BuyProduct
        public static string BuyProduct = "Api/Categories/BuyProduct";

        //RefMemners
        public static string GetMyRef = "Api/Members/GetMyRef";

        //MySendHistory
        public static string GetSendHistory = "Api/Categories/GetSendHistory";

        //MySendDetail
        public static string GetSendDetail = "Api/Categories/GetSendDetail";

        //MyBuyHistory
        public static string GetBuyHistory = "Api/Categories/GetBuyHistory";

        //MyBuyDetail
        public static string GetBuyDetail = "Api/Categories/GetBuyDetail";

        //GetCopanyGift
        public static string GetCopanyGift = "Api/Categories/GetCopanyGift";

        //RequestGift
        public static string RequestGift = "Api/Categories/RequestGift";
    }
}
