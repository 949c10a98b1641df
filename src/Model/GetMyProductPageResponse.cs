/*
 * Wraps a success flag, error text and one GetMyProductRespone page.
 */
namespace VelteVik.Model
{
    public class GetMyProductPageResponse
    {
        public  bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public GetMyProductRespone data { get; set; }
    }
}
