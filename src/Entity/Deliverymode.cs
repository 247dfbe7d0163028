/*
 * Carries a delivery mode reference by its code string alone.
 */
namespace LanvoBex.TPlus.Entity
{
    public class Deliverymode
    {
        public string Code { get; set; }
    }
}
