/*
 * Request body that holds a single MemberId.
 */
namespace VelteVik.Model
{
    public class MyRefObj
    {
        public int MemberId { get; set; }
    }
}
