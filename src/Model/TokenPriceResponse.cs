/*
 * Wraps a success flag, error text and a float token price.
 */
namespace VelteVik.Model
{
    public class TokenPriceResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public float TokenPrice { get; set; } 
    }
}
