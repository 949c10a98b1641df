/*
 * Holds one category record: id, name, image, description, optional creation time and a numeric
 * country code.
 */
using System;

namespace VelteVik.Model
{
    public class Category
    {
        public int CategoryId { get; set; }

        public string Name { get; set; }

        public string Image { get; set; }

        public string Desccription { get; set; }

        public DateTime? Created { get; set; }

        public int Country { get; set; }
    }
}
