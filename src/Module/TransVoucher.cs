/*
 * Converts an imported transfer sheet, held as a DataTable with Chinese column headers, into
 * TransVoucherView rows. Each row's quantity and date are validated before anything is added. The
 * first bad row aborts the whole conversion with an exception naming the offending value, so
 * callers get either every row or none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Module
{
    public class TransVoucher
    {
        public static List<TransVoucherView> DataTableToView(DataTable dt)
        {
            try
            {
                List<TransVoucherView> listData = new List<TransVoucherView>();
                foreach (DataRow row in dt.Rows)
                {
                    string quantity = row["数量"].ToString();
                    decimal de;
                    // Quantity must parse as a decimal under the current culture. The error names
                    // the row's item code so the sheet can be corrected.
                    if (!decimal.TryParse(quantity, out de))
                    {
                        throw new Exception(string.Format("商品编码为[{0}]数量格式有误!", row["商品编码"]));
                    }

                    string voucherdate = row["调拨日期"].ToString();
                    DateTime da = DateTime.Now;
                    // The date must parse under the current culture. The initial DateTime.Now is
                    // only a placeholder that TryParse overwrites.
                    if (!DateTime.TryParse(voucherdate, out da))
                    {
                        throw new Exception(string.Format("调拨日期为[{0}]格式有误!", row["调拨日期"]));
                    }

                    // Only item, warehouse name and code, unit, quantity and date come from the
                    // sheet. The id, cost and department properties are left at their defaults
                    // here.
                    listData.Add(new TransVoucherView()
                    {
                        inventoryCode = row["商品编码"].ToString(),
                        outwarehouse = row["调出门店"].ToString(),
                        Codeoutwarehouse = row["调出门店编码"].ToString(),
                        inwarehouse = row["调入店名"].ToString(),
                        Codeinwarehouse = row["调入店名编码"].ToString(),
                        inventoryName = row["品项"].ToString(),
                        compositionQuantity = row["单位"].ToString(),
                        Quantity = Convert.ToDecimal(quantity),
                        voucherdate = Convert.ToDateTime(voucherdate, new DateTimeFormatInfo() { ShortDatePattern = "yyyy-MM-dd" })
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
