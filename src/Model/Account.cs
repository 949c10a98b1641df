/*
 * Holds one user wallet account with its address, key, name and asset list;
 * EventService.LoadCurrency filters that list by the active network.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class Account
    {
        public required int UserID { get; set; }

        public required int AccountId { get; set; }

        public required string Address { get; set; }

        public required string PrivateKey { get; set; }

        public required string Name { get; set; }

        public required List<Asset> Asset { get; set; }
    }
}
