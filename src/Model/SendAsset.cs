/*
 * Transfer request: symbol, network id and URL, contract, sender and receiver addresses, the
 * amount as a string, the member id, a token and the sender's private key.
 */
namespace VelteVik.Model
{
    public class SendAsset
    {
        public string Symbol { get; set; }
        public string IdNetworks { get; set; }
        public string Contract { get; set;}
        public string From { get; set;}
        public string To { get; set;}
        public string Amount { get; set; }
        public int MemberId { get; set;}
        public string Token { get; set; }
        public string PrivateKey { get; set; }
        public string Url { get; set; }
    }
}
