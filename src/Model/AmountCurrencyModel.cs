/*
 * Request body that LoadCurrency posts: the wallet address, the active network and that network's
 * assets.
 */
using System.Collections.Generic;

namespace VelteVik.Model
{
    public class AmountCurrencyModel
    {
        public string walletAddress { get; set; }

        public Networks networks { get; set; }

        public List<Asset> Asset { get; set; }
    }
}
