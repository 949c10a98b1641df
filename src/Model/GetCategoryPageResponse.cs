/*
 * Wraps a success flag, error text and one page of categories.
 */
namespace VelteVik.Model
{
    public class GetCategoryPageResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public GetCategoryRespone data { get; set; }
    }
}
