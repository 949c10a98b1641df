/*
 * Response that carries a single P2P record in P2pComData, the same type that GetMyP2pComRespone
 * lists in pages.
 */
using System;

namespace VelteVik.Model
{
    public class GetP2pComResponse
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public P2pComData data { get; set; }
    }

    /// <summary>
    /// Holds the trade fields that P2pCom posts, plus an id, status, notes, three nullable
    /// timestamps, two hashes and bank content; it leaves out P2pCom's token, sender, network, URL
    /// and contract fields.
    /// </summary>
    public class P2pComData
    {
        public int P2pComId { get; set; }
        public int MemberId { get; set; }
        public int UserAccountId { get; set; }
        public string Symbol { get; set; }
        public string FiatSymbol { get; set; }
        /// <summary>
        /// IsBuyType is an int, unlike the bool isBuy in P2PPrice.
        /// </summary>
        public int IsBuyType { get; set; }
        public double Amount { get; set; }
        public double FiatAmount { get; set; }
        public string BankName { get; set; }
        public string BankNo { get; set; }
        public string BankUser { get; set; }
 
        public string Notes { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Created, Modified and Complated are nullable, so an absent value stays null instead of
        /// defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime? Created { get; set; }

        public DateTime? Modified { get; set; }

        public DateTime? Complated { get; set; }    

        public string Hash { get; set; }

        public string HashSell { get; set; }

        public string BankContent { get; set; }
    }
}
