/*
 * Token lookup query: network id, contract address and URL.
 */
namespace VelteVik.Model
{
    public class TokenModel
    {
        public string IdNetworks { get; set; }
        public string ContractAddress { get; set; }
        public string Url { get; set; }


    }
}
