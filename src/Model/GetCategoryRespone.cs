/*
 * Holds one page of Category items with the totalItem count.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GetCategoryRespone
    {
        public int totalItem {  get; set; }

        public List<Category> data { get; set; }
    }
}
