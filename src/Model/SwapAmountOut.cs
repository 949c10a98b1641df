/*
 * Swap quote request: network id and URL, the sell and buy contracts, and the amount as a double.
 */
namespace VelteVik.Model
{
    public class SwapAmountOut
    {
        public string IdNetworks { get; set; }

        public string Url { get; set; }

        public string SellContract { get; set; }

        public string BuyContract { get; set; }

       public double Amount { get; set;  }
    }
}
