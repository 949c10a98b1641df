/*
 * Request for buying products with a member's account: the product data as a string, the fiat
 * amount and symbol, a token, and the sender address, network id, URL and contract.
 */
namespace VelteVik.Model
{
    public class BuyProduct
    {
        public int MemberId { get; set; }

        public int UserAccountId { get; set; }

        public string MyProduct { get; set; }

        public double FiatAmount { get; set; }

        public string Symbol { get; set; }

        public string Token { get; set; }

        public string From { get; set; }

        public string IdNetworks { get; set; }
        public string Url { get; set; }

        public string Contract { get; set; }
    }
}
