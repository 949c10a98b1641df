/*
 * Holds a page of send history: a totalItem count and SendProductRespone rows. Each row has an id,
 * an item count, the receiver and the creation time, and the page is carried inside
 * GetSendProductModel.
 */
using System;
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class MySendHistoryRespone
    {
        public int totalItem {  get; set; }

        public List<SendProductRespone> data { get; set; }
    }

    public class SendProductRespone
    {
        public int SendProductId { get; set; }
        public int Count { get; set; }

        public string Receiver { get; set; }

        public DateTime Created { get; set; }
    }
}
