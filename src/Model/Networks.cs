/*
 * Describes a blockchain network by id, name, URL, symbol, explorer URL and logo; LoadCurrency
 * compares IdNetworks with Asset.Network.
 */
namespace VelteVik.Model
{
    public class Networks
    {
        public required string IdNetworks { get; set; }
        public required string Name { get; set; }

        public required string Url { get; set;  }

        public required string Symbol { get; set; }

        public required string ExplorerURL { get; set; }

        public required string Logo { get; set; }

    }
}
