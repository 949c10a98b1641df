/*
 * Wraps a success flag, error text and one GetMyP2pComRespone page.
 */
namespace VelteVik.Model
{
    public class GetMyP2pModel
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get ; set; }

        public GetMyP2pComRespone data  { get; set; }
    }
}
