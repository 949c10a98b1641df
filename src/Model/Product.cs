/*
 * One product with an id, name, image, a text Price and a numeric PriceUsd.
 */
namespace VelteVik.Model
{
    public class Product
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }

        public double PriceUsd { get; set; }

        public string Image { get; set; }
    }
}
