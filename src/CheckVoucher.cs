/*
 * Imports stock-count rows into the ledger database as inventory check vouchers. Insert first
 * resolves each row's warehouse, optional department, inventory and cost through SetFullInfo. It
 * then rejects the batch if a warehouse and inventory code pair repeats, splits the rows by
 * warehouse and passes each group to ToTPlus. ToTPlus works out book quantity, unit cost and
 * surplus or shortage per line from the month-end summary book, and numbers the voucher from the
 * document serial table. It writes header, lines and serial in one transaction, and every lookup
 * uses the connection string held in dbInfo.
 */
using Dapper;
using Dapper.Contrib.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using LanvoBex.TPlus.Entity;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus
{
    public class CheckVoucher
    {
        public IDbConnection dbConnection;
        public DBZtinfoView dbInfo;

        /// <summary>
        /// Keeps the account settings whose UfDataString every lookup and save below uses.
        /// </summary>
        public CheckVoucher(DBZtinfoView _dbinfo)
        {
            dbInfo = _dbinfo;
            dbConnection = new SqlConnection(_dbinfo.UfDataString);
        }

        public void Insert(List<CheckVoucherView> list, DateTime voucherdate)
        {
            try
            {

                // SetFullInfo fills the rows in place and throws on the first code it cannot
                // resolve, so a lookup failure stops the import before any write.
                var _list = SetFullInfo(list);

                // Rows are grouped by the codes as supplied, so two rows with the same warehouse
                // and inventory code stop the whole import before any voucher is written.
                var duplicates = _list.GroupBy(t1 => new { t1.warehouseCode, t1.inventoryCode }).Where(t1 => t1.Count() > 1).ToList();

                if (duplicates.Count() > 0)
                {
                    var t1 = duplicates.First();
                    throw new Exception("[仓库编号" + t1.Key.warehouseCode + "]中存在重复的[存货编号" + t1.Key.inventoryCode + "]的数据 导入失败!");
                }

                // Each pass takes the warehouse of the first remaining row and moves all rows of
                // that warehouse into one batch; rows for warehouses 3, 5, 3 give two vouchers,
                // the first with two lines. An empty input list makes First throw here. Each batch
                // commits in its own transaction, so a failure in a later warehouse leaves earlier
                // vouchers saved.
                do
                {
                    int idwarehouse = _list.First().idwarehouse;

                    var _tlist = _list.FindAll(t1 => t1.idwarehouse == idwarehouse);
                    if (_tlist.Count > 0)
                    {
                        _list.RemoveAll(t1 => t1.idwarehouse == idwarehouse);
                    }
                    // ToTPlus takes the header warehouse and department from the first row of the
                    // batch, so the departments of the other rows are not written.
                    ToTPlus(_tlist, voucherdate);

                } while (_list.Count > 0);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 写入数据库
        /// </summary>
        /// <param name="list"></param>
        private void ToTPlus(List<CheckVoucherView> list, DateTime voucherdate)
        {
            // Voucher codes are "BA-", the voucher date's year and month, and a four-digit running
            // number, so numbering restarts with each new month prefix.
            var prefix = "BA-" + voucherdate.ToString("yyyy-MM-");
            var maker = "CSharp";
            // Fallback maker values, kept only when the user looked up below has no name.
            var makerid = 20; //放空 时候生成数据 给 审核人 id 了 就不会点击审核按钮
            var auditor = "00";

            var userinfo = Module.EAPUser.GetUser(dbInfo.UfDataString, dbInfo.UserNum);
            // When the user for dbInfo.UserNum has a name, its code becomes the maker, its id the
            // maker id, and its name the updater on header and lines.
            if (!string.IsNullOrEmpty(userinfo?.Name))
            {
                maker = userinfo.Code;
                makerid = userinfo.id;
                auditor = userinfo.Name;
            }

            //检查单据
            var docserial = Module.SMDocSerial.GetMaxSerialNumber(dbInfo.UfDataString, prefix, 38);

            var code = string.Empty;
            // docserial holds the highest number used for this prefix and voucher type 38; without
            // it the voucher is 0001, otherwise the next one, e.g. 7 becomes 8 and gives suffix
            // 0008. The incremented value is also what is written back to the serial table.
            if (docserial == null)
            {
                code = prefix + (1).ToString("0000");
            }
            else
            {
                docserial.MaxSerialNumber += 1;
                code = prefix + docserial.MaxSerialNumber.ToString("0000");
            }

            //明细数据
            List<ST_CheckVoucher_b> lines = new List<ST_CheckVoucher_b>();
            // Lines are numbered from 0000 and ib only advances for lines actually added, so
            // skipped items leave no gap.
            int ib = 0;

            //计算当前单据显示的账面数量与金额
            foreach (var item in list)
            {
                // legqty stays 0 when there is no summary book record.
                decimal unitcost = 0.0M, legqty = 0.0M;
                //STOCBLANCE 中是否存在 月结记录
                var summaryBook = Module.SummaryBook.GetSummaryBook(dbInfo.UfDataString, voucherdate, item.idinventory, item.idwarehouse);
                // With a month-end record the book quantity is its final quantity and the cost is
                // final amount over final quantity, rounded to 2 places. A zero final quantity
                // uses the item's latest cost instead, which avoids dividing by zero. Without a
                // record, items counted as 0 produce no line.
                if (summaryBook != null)
                {
                    //帐簿 存在 月结记录 帐面数 = 期末数量
                    legqty = summaryBook.FinalQuantity;

                    if (summaryBook.FinalQuantity == 0)
                        unitcost = Math.Round(item.latestCost, 2);
                    else
                        unitcost = Math.Round(summaryBook.FinalAmount / summaryBook.FinalQuantity, 2);
                }
                else
                {
                    //帐簿 不存在 月结记录 盘点数量为 0 时跳过
                    if (item.Quantity == 0)
                        continue;

                    unitcost = Math.Round(item.latestCost, 2);
                }

                var idunit = Module.AAUnit.GetUnitId(dbInfo.UfDataString, item.unit);
                // An id of 0 means the unit name matched nothing, and the voucher stops before
                // anything is saved.
                if (idunit == 0) throw new Exception("单位 [" + item.unit + "]  计量单位中匹配到");

                // Book amount and counted amount both use the same rounded unit cost.
                decimal amountInStock = Math.Round(legqty * unitcost, 2);
                decimal amount = Math.Round(item.Quantity * unitcost, 2);

                decimal balanceQuantity = legqty - item.Quantity;  //当前账面 = 已结账前面 - 盘点盈亏数

                decimal balanceAmount = balanceQuantity * unitcost; //账面金额

                // Negating turns book minus counted into counted minus book. Book 10, counted 7
                // and cost 2.50 give amountInStock 25.00 and amount 17.50, then 3 and 7.50,
                // negated to −3 and −7.50. A shortage is negative and a surplus positive.
                balanceQuantity = balanceQuantity * (-1);

                balanceAmount = balanceAmount * (-1);
                //当计算账面数量 为 0 得时候 这地方需要将 盈亏成本单价改为 0
                //当前账面为0 且期初数量为 0  特别处理 这种情况 单价置空
                if (balanceQuantity == 0 && summaryBook != null && summaryBook.BeginQuantity == 0) { unitcost = 0.0M; }

                // The price is the unit cost, which the step above zeroes only when counted equals
                // book and the summary book began at zero. The two amounts were already computed
                // with the non-zero cost.
                lines.Add(new ST_CheckVoucher_b
                {
                    code = ib.ToString().PadLeft(4, '0'),
                    amountInStock = amountInStock,
                    baseQuantityInStock = legqty,
                    amount = amount,
                    quantityInStock = legqty,  //账面数量
                    idunit = idunit,
                    baseQuantity = item.Quantity,  //盘点数量
                    CompositionQuantity = item.Quantity.ToString() + item.unit,
                    price = unitcost,
                    baseBalanceQuantity = balanceQuantity,
                    balanceQuantity = balanceQuantity, //盈亏数量
                    balanceAmount = Math.Round(balanceAmount, 2),
                    CompositionQuantityInStock = "",
                    quantity = item.Quantity,
                    updatedBy = auditor,
                    idinventory = item.idinventory,
                    idbaseunit = idunit,
                    updated = DateTime.Now,
                    createdtime = DateTime.Now
                });

                ib++;
            }

            //盘点单
            var voucher = new ST_CheckVoucher
            {
                makerid = makerid,   //未摘要 会报错 不注释 放空返回 1001 摘要为空
                iscarriedforwardin = 0,
                createdtime = voucherdate,
                madedate = voucherdate,   //发生日期
                TotalBalanceAmount = 0,
                maker = maker,  //未摘要 会报错 不注释 C#
                iscarriedforwardout = 0,
                PrintCount = 0,
                isLocked = 0,
                AccountingPeriod2 = 0,
                idmarketingOrgan = 1,   //未摘要 会报错 不注释 租户
                voucherState = "181",  //已审核
                voucherdate = voucherdate,
                ismodifiedcode = 0,
                updatedBy = auditor,
                idreceivestyle = 9,    //其他出库  不可以改
                code = code,
                idvouchertype = 38,     //存货盘点单 38
                AccountingYear2 = 0,
                IsManualCost = 1,
                VoucherDateInStock = voucherdate,
                idwarehouse = list.First().idwarehouse,
                iddispatchstyle = 8,
                IsExtractContainCurrentDay = 1,
                updated = voucherdate,
                CheckBusiType = 70113,
                iddepartment = list.First().iddepartment  //盘点单未填写部门时候生成到账簿上 部门为 空

            };


            //保存到数据库
            using (SqlConnection context = new SqlConnection(dbInfo.UfDataString))
            {

                // Dapper opens the closed connection for this query and closes it again. An
                // existing voucher with the same code means the serial table is out of step, and
                // the import stops before writing.
                var existing = context.Query<ST_CheckVoucher>(" SELECT * FROM ST_CheckVoucher WHERE code=@code", new { code = voucher.code });
                if (existing.Count() > 0)
                {
                    throw new Exception("服务端单据自增故障!导入失败");
                }

                // The connection has to be open before BeginTransaction can be called.
                context.Open();
                using (IDbTransaction tran = context.BeginTransaction())
                {
                    try
                    {

                        // The header is inserted first so that voucher.id is filled in before the
                        // lines and a new serial row reference it.
                        context.Insert(voucher, tran);
                        lines.ForEach(t =>
                        {
                            // Each line is linked to the header through the id set by the header
                            // insert.
                            t.idCheckVoucherDTO = voucher.id;
                            context.Insert(t, tran);
                        });

                        //存在 更新单据头 不存在 插入单据头
                        if (docserial != null)
                        {

                            // Parameters come from docserial's properties, so the row for this
                            // prefix and voucher type 38 gets the incremented number used in the
                            // code.
                            string sql = @"UPDATE SM_DocSerialNumber SET MaxSerialNumber = @MaxSerialNumber where SerialNumberPrefixion=@SerialNumberPrefixion and idvouchertype=@idvouchertype";

                            context.Execute(sql, docserial, tran);

                        }
                        else
                        {

                            // First voucher for this prefix: a serial row starting at 1 matches
                            // the 0001 code, and its idusedrule is set to the new voucher's id.
                            var serial = new SM_DocSerialNumber
                            {
                                idusedrule = voucher.id,
                                idvouchertype = 38,
                                MaxSerialNumber = 1,
                                SerialNumberPrefixion = prefix
                            };
                            context.Insert(serial, tran);

                        }

                        // Header, lines and serial change commit together; any failure rolls back
                        // all three and rethrows.
                        tran.Commit();

                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        throw ex;
                    }
                }
            }

        }

        /// <summary>
        /// 补充完整数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<CheckVoucherView> SetFullInfo(List<CheckVoucherView> list)
        {
            // Each row is resolved against the database and the same list is returned. The first
            // code that matches nothing throws with that code in the message, and earlier rows
            // stay filled.
            foreach (var item in list)
            {
                var warehouse = Module.Warehouse.GetWarehouse(dbInfo.UfDataString, item.warehouseCode);
                if (warehouse == null) throw new Exception("库名编码 [" + item.warehouseCode + "] 未在仓库中匹配到");
                else
                {
                    item.idwarehouse = warehouse.id;
                    item.warehouse = warehouse.Name;
                }

                // Department is optional, and a blank code leaves iddepartment unchanged. A given
                // code must match, and afterwards item.department holds the name, not the code.
                if (!string.IsNullOrEmpty(item.department))
                {
                    var department = Module.Warehouse.DepartmentCode(dbInfo.UfDataString, item.department);
                    if (department == null) throw new Exception("部门编码 [" + item.department + "] 未在部门中匹配到");
                    else
                    {
                        item.iddepartment = department.id;
                        item.department = department.Name;
                    }
                }

                var inventory = Module.Inventory.GetInventoryView(dbInfo.UfDataString, item.inventoryCode);
                if (inventory == null) throw new Exception("商品编码 [" + item.inventoryCode + "] 未在存货中匹配到");
                else
                {
                    item.idinventory = inventory.id;
                    item.inventoryName = inventory.InventoryName;
                }

                // The row's unit text must equal the inventory's unit name exactly, with case and
                // spaces compared as well.
                if (item.unit != inventory.name) throw new Exception(" 商品[" + item.inventoryName + "] 的 单位[" + item.unit + "] 与T+ [" + inventory.name + "]不匹配 ");

                //填充存货成本计算
                decimal.TryParse(inventory.latestCost.ToString(), out decimal latestCost);
                item.latestCost = Math.Round(latestCost, 2);
                // A cost that fails to parse leaves 0, which falls back to invSCost. If that is
                // also 0 or unparseable, the row keeps cost 0.
                if (item.latestCost == 0)
                {
                    decimal.TryParse(inventory.invSCost.ToString(), out decimal invSCost);
                    item.latestCost = Math.Round(invSCost, 2);
                }
            }

            return list;
        }


    }
}
