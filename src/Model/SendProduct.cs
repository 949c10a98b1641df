/*
 * Request that sends a member account's products to a receiver.
 */
namespace VelteVik.Model
{
    public class SendProduct
    {
        public int MemberId { get; set; }

        public int UserAccountId { get; set; }

        public string MyProduct { get; set; }

        public string Receiver { get; set; }
    }
}
