/*
 * Holds a page of a member's products: a totalItem count and ProductRespone rows. Each row joins
 * the ids MyProductId, ProductId, MemberId and UserAccountId with a code, info, status and
 * creation time, and adds the product's name, image and price.
 */
using System;
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GetMyProductRespone
    {
        public int totalItem { get; set; }

       public List<ProductRespone> data { get; set; }
    }
    public class ProductRespone
    {
        public int MyProductId { get; set; }

        public int ProductId { get; set; }

        public int MemberId { get; set; }
        public int UserAccountId { get; set; }

        public string Code { get; set; }

        public string Info { get; set; }

        public DateTime Created { get; set; }

        public int Status { get; set; }

        public string Name { get;  set; }
        /// <summary>
        /// Price is text and PriceUsd is a float; they are separate fields, and nothing here
        /// converts one into the other.
        /// </summary>
        public string Price { get;  set; }
        public float PriceUsd { get; set; }

        public string Image { get; set; }
        public int TickUse { get; set; }
    }
}
