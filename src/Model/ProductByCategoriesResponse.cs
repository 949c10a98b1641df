/*
 * Wraps a success flag, error text and, in Data, one category with its products.
 */
namespace VelteVik.Model
{
    public class ProductByCategoriesResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public ProductCategoriesModel Data { get; set; }
    }
}
