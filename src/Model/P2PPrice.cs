/*
 * Price query for a P2P trade: the direction, amount, symbol, payment method and token fee.
 */
namespace VelteVik.Model
{
    public class P2PPrice
    {
        public bool isBuy { get; set; }
        public double Amount { get; set; }

        public string Symbol { get; set; }
        public string P2pPaymentMethod { get; set; }  

        public string TokenFee { get; set; }
    }
}
