/*
 * Declares the asynchronous operations the app calls: login, wallet and account creation or
 * import, category and product lookup, token pricing, sending and swapping assets, P2P offers,
 * notifications, owned products, referrals, send and buy histories, and gift companies. Every
 * member returns a Task, most of them of a typed response model.
 */
using VelteVik.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelteVik.Servies
{
    public interface IAppServices
    {
        /// <summary>
        /// The only member that returns a bare string.
        /// </summary>
        Task<string> AuthenticateUser(LoginModel loginModel);
        Task<CreateWalletResponse> CreateUserWallet(CreateWalletModel createWallet);
        /// <summary>
        /// Takes and returns the same types as CreateUserWallet.
        /// </summary>
        Task<CreateWalletResponse> ImportUserWallet(CreateWalletModel createWallet);
        Task<AccountResponse> CreateAccount(AccountModel createAccount);
        Task<AccountResponse> ImportAccount(AccountModel importAccount);

        Task<GetTopCategoryPageResponse> GetTopCategories(string country);
        Task<GetCategoryPageResponse> GetCategory(GetCategory getCategory);
        Task<ProductByCategoriesResponse> GetProductByCategories(int CategoriesId);

        Task<AmountCurrencyResponse> GetAmountCurrency(AmountCurrencyModel amountCurrency);
        Task<TokenIfoResponse> GetTokenByContract(TokenModel tokenModel);
        Task<TokenPriceResponse> GetTokenPrice(string symbol);
        Task<SendAssetResponse> SendAsset(SendAsset sendAsset);
        Task<GetSwapAmountOutResponse> GetAmountOutBSCToken(SwapAmountOut swapAmountOut);
        /// <summary>
        /// Answers with SendAssetResponse, the same type SendAsset returns.
        /// </summary>
        Task<SendAssetResponse> SwapAsset(SwapAsset sendAsset);

        Task<P2pBuyResponse> GetP2PPrice(P2PPrice p2PPrice);
        Task<P2pPostResponse> PostP2P(P2pCom p2pCom);
        Task<GetP2pComResponse> GetP2pCom(int id);
        Task<GetMyP2pModel> GetMyP2pCom(MyP2p myP2P);
        Task<GetUserNotificationPageResponse> GetUserNotification(GetUserNotification getUserNotification);

        Task<GetMyProductPageResponse> GetMyProduct(MyProduct myProduct);
        /// <summary>
        /// The only member with no result value, so callers await completion alone.
        /// </summary>
        Task UpdateMarkedUsed(UpdateMarked updateMarked);
        /// <summary>
        /// SendProduct, BuyProduct and RequestGift report back through a bare int instead of a
        /// response model.
        /// </summary>
        Task<int> SendProduct(SendProduct sendProduct);
        Task<int> BuyProduct(BuyProduct buyProduct);
        Task<List<RefModel>> GetMyRef(MyRefObj myRef);
        Task<GetSendProductModel> GetSendHistory(MySendHistory mySendHistory);
        Task<GetSendHistoryDetail> GetSendDetail(int id);
        /// <summary>
        /// Takes MySendHistory, the same request type as GetSendHistory.
        /// </summary>
        Task<GetBuyProductModel> GetBuyHistory(MySendHistory myBuyHistory);
        Task<GetBuyDetail> GetBuyDetail(int id);

        /// <summary>
        /// Takes no parameters and returns the list of gift companies.
        /// </summary>
        Task<GiftCompanyResponse> GetCopanyGift();

        Task<int> RequestGift(RequestGiftModel requestGiftModel);


    }
}
