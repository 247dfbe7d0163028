/*
 * Reference to an inventory item by its code only, used on voucher lines.
 */
namespace LanvoBex.TPlus.Entity
{
    public class InventoryDTO
    {
        public string Code { get; set; }
    }
}
