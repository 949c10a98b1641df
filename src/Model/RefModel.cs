/*
 * One referral row: username, address, creation time and a float bonus amount.
 */
using System;

namespace VelteVik.Model
{
    public class RefModel
    {
        public string Username { get; set; }
        public string Address { get; set; }
        public DateTime Created { get; set; }

        public float BonusAmount { get; set; }
    }
}
