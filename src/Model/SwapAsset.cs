/*
 * Swap request: network id and URL, sell and buy contracts, private key, account, member id and
 * token. Unlike SwapAmountOut, the amount here is a string.
 */
namespace VelteVik.Model
{
    public class SwapAsset
    {
        public string IdNetworks { get; set; }

        public string Url { get; set; }

        public string SellContract { get; set; }

        public string BuyContract { get; set; }

        public string PrivateKey { get; set; }

        public string Amount { get; set; }

        public string Account { get; set; }

        public int MemberId { get; set; }

        public string Token { get; set; }
    }
}
