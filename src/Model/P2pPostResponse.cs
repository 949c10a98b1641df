/*
 * Result of a post: a success flag, error text and an integer result.
 */
namespace VelteVik.Model
{
    public class P2pPostResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public int result { get; set; }
    }
}
