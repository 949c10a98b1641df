/*
 * Token metadata: symbol, name and decimal count.
 */
namespace VelteVik.Model
{
    public class TokenIfo
    {
        public string Symbol { get; set; }

        public string Name { get; set; }

        public int Decimals { get; set; }
    }
}
