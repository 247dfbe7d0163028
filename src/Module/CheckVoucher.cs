/*
 * Turns an imported stock-count sheet, held as a DataTable with Chinese column headers, into
 * CheckVoucherView rows. Each row yields one item. A missing column makes the row indexer throw,
 * and that exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Module
{
    public class CheckVoucher
    {
        public static List<CheckVoucherView> DataTableToView(DataTable dt)
        {
            try
            {
                List<CheckVoucherView> listData = new List<CheckVoucherView>();
                foreach (DataRow row in dt.Rows)
                {
                    decimal Quantity;
                    // A blank or non-numeric count does not stop the import: TryParse leaves
                    // Quantity at 0 and the row is still added.
                    decimal.TryParse(row["本期盘点"].ToString().Trim(), out Quantity);
                    listData.Add(new CheckVoucherView()
                    {
                        warehouseCode = row["仓库编码"].ToString(),
                        inventoryCode = row["商品编码"].ToString(),
                        unit = row["单位"].ToString(),
                        Quantity = Quantity
                    });
                }
                return listData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
