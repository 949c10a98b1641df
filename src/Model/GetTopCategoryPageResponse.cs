/*
 * Wraps a success flag, error text and a Category list that has no totalItem count.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GetTopCategoryPageResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public List<Category> data { get; set; }
    }
}
