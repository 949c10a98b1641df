/*
 * Response for one purchase's detail: a success flag and error text, then the purchase's amount,
 * numeric status, creation time, code and the list of products bought.
 */
using System;
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GetBuyDetail
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public BuyHistoryDetail data { get; set; }
    }

    public class BuyHistoryDetail
    {
        public float Amount { get; set; }

        public int Status { get; set; }
        public DateTime Created { get; set; }
        public string Code { get; set; }

        public List<Product> data { get; set; }
    }
}
