/*
 * Wraps a success flag, error text and one TokenIfo.
 */
namespace VelteVik.Model
{
    public class TokenIfoResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public TokenIfo TokenIfo { get; set; } 
    }
}
