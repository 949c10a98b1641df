/*
 * Cart totals and lines; ProductCart extends Product with an integer amount on each line.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class UserCart
    {
        public double FreePoint { get; set; }
        public double Totals { get; set; }
        public int Numbers { get; set; }
        public List<ProductCart> products { get; set; }
    }
    public class ProductCart : Product
    {
        public int amount { get; set; }
    }
}
