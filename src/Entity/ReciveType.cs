/*
 * Reference to a ReciveType entry by code, used by SaleDelivery.
 */
namespace LanvoBex.TPlus.Entity
{
    public class ReciveType
    {
        public string Code { get; set; }
    }
}
