/*
 * One stored wallet account: its ids, address, private key and creation time. Created is required
 * even though it is nullable, so it must be set, possibly to null.
 */
using System;

namespace VelteVik.Model
{
    public class UserAccount
    {
        public required int UserAccountId { get; set; }
        public required int MemberId { get; set; }
        public required string Address { get; set; }
        public required string PrivateKey { get; set; }
        public required DateTime? Created { get; set; }
    }
}
