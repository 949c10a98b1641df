/*
 * One savings entry: an id, float amount, integer term, status, creation time and a token string.
 */
using System;

namespace VelteVik.Model
{
    public class SavingModel
    {
        public int SavingId { get; set; }
        public float Amount { get; set; }

        public int Term { get; set; }
        public int Status { get; set; }
        public DateTime Created { get; set; }

        public string Token { get; set; }
    }
}
