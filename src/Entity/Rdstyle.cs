/*
 * Reference to an Rdstyle entry by code, used by SaleDelivery.RdStyle.
 */
namespace LanvoBex.TPlus.Entity
{
    public class Rdstyle
    {
        public string Code { get; set; }
    }
}
