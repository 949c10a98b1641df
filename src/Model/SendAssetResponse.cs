/*
 * Transfer result: a success flag, error text and the transaction hash.
 */
namespace VelteVik.Model
{
   public class SendAssetResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public string Hash { get; set; }
    }
}
