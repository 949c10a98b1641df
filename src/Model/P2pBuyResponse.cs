/*
 * Response with a success flag and error text, then P2pBuyData holding the symbol, price, bank
 * name, bank number and account holder, and a float fee.
 */
namespace VelteVik.Model
{
    public class P2pBuyResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public P2pBuyData data { get; set; }
    }
    public class P2pBuyData
    {
        public string Symbol { get; set; }
        public double Price { get; set; }
        public string BankName { get; set; }
        public string BankNo { get; set; }
        public string BankUser { get; set; }

        public float Fee { get; set; }
    }

}
