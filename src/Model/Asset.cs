/*
 * Describes one token held on a network: its names, contract, network id, float amount, logo and
 * decimal count, all required at construction.
 */
namespace VelteVik.Model
{
    public class Asset
    {
        public required string Name { get; set; }

        public required string Symbol { get; set; }

        public required string ContractAddress { get; set; }

        public required string Network { get; set; }

        public required float Amount { get; set; }

        public required string Logo { get; set; }

        public required int Decimals { get; set; }
    }
}
