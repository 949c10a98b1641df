/*
 * Data shapes for gift companies: GiftCompanyResponse wraps a success flag, an error message and a
 * list of GiftCompanyModel entries, and RequestGiftModel carries the member, account and company
 * ids for one gift request.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GiftCompanyModel
    {
        public int GiftCompanyId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Price is kept as text, while PriceUsd and Point are numeric.
        /// </summary>
        public string Price { get; set; }
        public double PriceUsd { get; set; }
        public float Point { get; set; }
        public string Image { get; set;  }
        public string Country { get; set; } 
    }

    public class GiftCompanyResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public List<GiftCompanyModel> data { get; set; }    
    }

    public class RequestGiftModel
    {
        public int MemberId { get; set; }
        public int UserAccountId { get; set; }
        public int GiftCompanyId { get; set; }
    }



}
