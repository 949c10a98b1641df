/*
 * Pairs a single Category with the list of its products.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class ProductCategoriesModel
    {
        public Category Categories { get; set; }

        public List<Product> Products { get; set; }
    }
}
