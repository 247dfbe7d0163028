/*
 * Row shape produced by CheckVoucher.DataTableToView, which sets only warehouseCode,
 * inventoryCode, unit and Quantity. The other properties keep their defaults (null or 0) until
 * other code sets them.
 */
namespace LanvoBex.TPlus.Models
{
    public class CheckVoucherView
    {
        public int idinventory { get; set; }
        public string inventoryCode { get; set; }
        public string inventoryName { get; set; }
        public decimal Quantity { get; set; }
        public string unit { get; set; }
        public string specification { get; set; }
        public decimal latestCost { get; set; }
        public string warehouse { get; set; }
        public int idwarehouse { get; set; }
        public string warehouseCode { get; set; }
        public string department { get; set; }
        public int iddepartment { get; set; }
    }
}
