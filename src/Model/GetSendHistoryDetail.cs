using System;
using System.Collections.Generic;

namespace VelteVik.Model
{
    /// <summary>
    /// Response for the detail of one send: a success flag and error text, then the receiver, the
    /// creation time and the list of products sent.
    /// </summary>
    public class GetSendHistoryDetail
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public SendHistoryDetail data { get; set; }
    }

    public class SendHistoryDetail
    {
        public string Receiver { get; set; }
        public DateTime Created { get; set; }

        public List<Product> data { get; set; }
    }
}
