/*
 * Result row of Inventory.GetInventoryView; name carries the unit name from the left join, so it
 * can be null.
 */
namespace LanvoBex.TPlus.Models
{
    public class InventoryView
    {
        public int id { get; set; }
        public string InventoryName { get; set; }
        public decimal? latestCost { get; set; }
        public decimal? invSCost { get; set; }
        public string name { get; set; }
    }
}
