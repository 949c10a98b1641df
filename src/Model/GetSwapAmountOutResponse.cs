/*
 * Swap quote result: a decimal AmountOut and a float CoinPrice, with a success flag and error
 * text.
 */
namespace VelteVik.Model
{
    public  class GetSwapAmountOutResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public decimal AmountOut { get; set; }

        public float CoinPrice { get; set; }
    }
}
