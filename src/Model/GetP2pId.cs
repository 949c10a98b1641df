/*
 * Request body that names one P2P record by its P2pComId.
 */
namespace VelteVik.Model
{
    public class GetP2pId
    {
        public int P2pComId { get; set; }
    }
}
