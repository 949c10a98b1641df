/*
 * Wraps a success flag, error text and one MySendHistoryRespone page.
 */
namespace VelteVik.Model
{
    public class GetSendProductModel
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public MySendHistoryRespone data {  get; set; } 
    }
}
