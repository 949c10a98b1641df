/*
 * Sets a TickMarked value for the product identified by MyProductId.
 */
namespace VelteVik.Model
{
    public class UpdateMarked
    {
        public int MyProductId { get; set; }
        public int TickMarked { get; set; }
    }
}
