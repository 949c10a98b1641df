/*
 * Response for a paged purchase history. The outer wrapper holds the success flag and error text,
 * MyBuyHistoryRespone holds a totalItem count beside that page's rows, and each BuyProductRespone
 * row has an id, amount, status, creation time and code.
 */
using System;
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class GetBuyProductModel
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public MyBuyHistoryRespone data {  get; set; }   
    }

    public class MyBuyHistoryRespone
    {
        public int totalItem {  get; set; }

        public List<BuyProductRespone> data { get; set; }
    }

    public class BuyProductRespone
    {
        public int BuyProductId { get; set; }
        public float Amount { get; set; }

        public int Status { get; set; }
        public DateTime Created { get; set; }
        public string Code { get; set; }
    }
}
