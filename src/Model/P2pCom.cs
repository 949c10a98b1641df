/*
 * Body for posting a P2P trade. It holds the member and account ids, crypto and fiat symbols, a
 * buy flag as an int, crypto and fiat amounts, and bank details. It also holds a token, sender
 * address, network id, URL and contract, which P2pComData does not have.
 */
namespace VelteVik.Model
{
    public class P2pCom
    {
        public int MemberId { get; set; }
        public int UserAccountId { get; set; }
        public string Symbol { get; set; }
        public string FiatSymbol { get; set; }
        public int IsBuyType { get; set; }
        public double Amount { get; set; }
        public double FiatAmount { get; set; }
        public string BankName { get; set; }
        public string BankNo { get; set; }
        public string BankUser { get; set; }
        public string Token { get; set; }

        public string From { get; set; }

        public string IdNetworks { get; set; }
        public string Url { get; set; }

        public string Contract { get; set; }
        
    }
}
