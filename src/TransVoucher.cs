/*
 * Imports lists of direct-transfer rows into a T+ accounting database, writing transfer vouchers,
 * stock-in and stock-out records and stock rows. Insert first passes the whole list through
 * SetFullInfo, which copies each row and resolves its warehouse, department, inventory, cost and
 * unit against lookup helpers, so a bad row throws before anything is written. It then splits the
 * rows into groups that share one in/out warehouse pair and hands each group to ToTPlus. ToTPlus
 * builds all entities in memory, then inserts them parent-first inside one SQL transaction per
 * group, so each group commits or rolls back on its own. Both methods use the dbInfo connection
 * string, and ToTPlus also uses the shared dbConnection field for its stock reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Dapper;
using LanvoBex.TPlus.Entity;
using LanvoBex.TPlus.Models;
using System.Data.SqlClient;
using Dapper.Contrib.Extensions;
using System.Data;
using LanvoBex.TPlus.Module;

namespace LanvoBex.TPlus
{
    /// <summary>
    /// 直接调拨单
    /// </summary>
    public class TransVoucher
    {
        /// <summary>
        /// 数据库连接
        /// </summary>
        public IDbConnection dbConnection;

        /// <summary>
        /// 库数据
        /// </summary>
        public DBZtinfoView dbInfo;

        /// <summary>
        /// 直接调拨单构造函数
        /// </summary>
        /// <param name="_dbinfo"></param>
        public TransVoucher(DBZtinfoView _dbinfo)
        {
            dbInfo = _dbinfo;
            // The connection is created but not opened; ToTPlus opens it before each stock query
            // and closes it right after.
            dbConnection = new SqlConnection(_dbinfo.UfDataString);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="list"></param>
        public void Insert(List<TransVoucherView> list)
        {
            try
            {
                //数据处理为适合导入的List
                var _voucherViews = SetFullInfo(list);

                //商品编码有值
                if (_voucherViews.Any(t1 => t1.idinventory == 0))
                {
                    // A row whose idinventory is 0 stops the import here, before any group reaches
                    // ToTPlus.
                    throw new Exception("商品编码不能为空");
                }

                //筛选出出入库相同的行
                do
                {
                    // The group key is the warehouse pair of whichever row is now first. With an
                    // empty input list, First() throws InvalidOperationException before any
                    // voucher is built.
                    var _idin = _voucherViews.First().idinwarehouse;
                    var _idout = _voucherViews.First().idoutwarehouse;

                    // Rows with pairs (A,B), (C,D), (A,B) give two vouchers: rows 1 and 3 first,
                    // then row 2. The group always holds at least the first row, so each pass
                    // shrinks the list and the loop ends.
                    var _groupByWarehouselist = _voucherViews.FindAll(t1 =>
                     {
                         return t1.idinwarehouse == _idin && t1.idoutwarehouse == _idout;
                     });

                    if (_groupByWarehouselist.Count > 0)
                    {
                        // Removing the grouped rows is what lets the next pass pick a new pair;
                        // ToTPlus gets its own list, so this removal does not affect it.
                        _voucherViews.RemoveAll(t1 =>
                        {
                            return t1.idinwarehouse == _idin && t1.idoutwarehouse == _idout;
                        });
                    }
                    //组装数据库实体,并导入数据库
                    ToTPlus(_groupByWarehouselist);

                } while (_voucherViews.Count > 0);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 导入前验证与数据处理
        /// </summary>
        /// <param name="voucherViews"></param>
        /// <returns></returns>
        private List<TransVoucherView> SetFullInfo(List<TransVoucherView> voucherViews)
        {
            try
            {

                // New row objects are built rather than editing the caller's list, so the
                // department and id fields written below never reach the input objects.
                List<TransVoucherView> _voucherViews = new List<TransVoucherView>();

                // Zero-based counter used only for the 1-based row number in the unit error
                // message.
                int _rownum = 0;
                foreach (TransVoucherView voucherView in voucherViews)
                {
                    // Only these fields are copied; idinventory, latestCost and the warehouse ids
                    // are filled in by the lookups below.
                    var _voucherView = new TransVoucherView()
                    {
                        inventoryCode = voucherView.inventoryCode,

                        outwarehouse = voucherView.outwarehouse, //字符
                        Codeoutwarehouse = voucherView.Codeoutwarehouse,
                        inwarehouse = voucherView.inwarehouse,    //字符
                        Codeinwarehouse = voucherView.Codeinwarehouse,
                        inventoryName = voucherView.inventoryName,
                        compositionQuantity = voucherView.compositionQuantity,
                        Quantity = voucherView.Quantity,

                        voucherdate = voucherView.voucherdate,
                        iddepartment = voucherView.iddepartment, //字符
                        iddepartmentCode = voucherView.iddepartmentCode,//字符
                        idindepartment = voucherView.idindepartment, //字符
                        indepartmentCode = voucherView.indepartmentCode, // 字符

                    };
                    // A warehouse code with no match (id 0) stops the whole import before anything
                    // is written.
                    int idinwarehouse = Warehouse.GetIdWarehouseCode(dbInfo.UfDataString, _voucherView.Codeinwarehouse);
                    int idoutwarehouse = Warehouse.GetIdWarehouseCode(dbInfo.UfDataString, _voucherView.Codeoutwarehouse);
                    // Both warehouse codes are resolved before either check, and the in-warehouse
                    // check runs first, so a row bad on both sides reports the in-warehouse code.
                    if (idinwarehouse == 0) throw new Exception("调入仓库编码[" + _voucherView.Codeinwarehouse + "] 未在仓库中匹配到");
                    if (idoutwarehouse == 0) throw new Exception("调出仓库编码[" + _voucherView.Codeoutwarehouse + "] 未在仓库中匹配到");

                    //部门
                    //转化出部门
                    if (!string.IsNullOrEmpty(_voucherView.iddepartmentCode))
                    {
                        // A blank department code is allowed and skipped; a non-blank code that
                        // resolves to 0 throws.
                        int deptid = Warehouse.GetDepartmentCode(dbInfo.UfDataString, _voucherView.iddepartmentCode);
                        if(deptid == 0)
                        {
                            throw new Exception("调出部门编码[" + _voucherView.iddepartmentCode + "] 未在部门中匹配到");
                        }
                        else
                        {
                            // The code field is overwritten with the numeric department id as
                            // text; ToTPlus later int.Parse's it back, so it depends on this
                            // conversion having run.
                            _voucherView.iddepartmentCode = deptid.ToString();
                        }

                    }

                    //转化入部门
                    if (!string.IsNullOrEmpty(_voucherView.indepartmentCode))
                    {
                        // Same rule as the out-department: a blank code is skipped, an unknown
                        // code throws, a found one is replaced by its id as text.
                        int deptid = Warehouse.GetDepartmentCode(dbInfo.UfDataString, _voucherView.indepartmentCode);
                        if (deptid == 0)
                        {
                            throw new Exception("调入部门编码[" + _voucherView.indepartmentCode + "] 未在部门中匹配到");
                        }
                        else
                        {
                            _voucherView.indepartmentCode = deptid.ToString();
                        }

                    }


                    InventoryView inventoryView = Module.Inventory.GetInventoryView(dbInfo.UfDataString, _voucherView.inventoryCode);

                    // Both a null result and a result with id 0 count as not found.
                    if (inventoryView == null || inventoryView.id == 0)
                    {
                        throw new Exception("商品编码[" + _voucherView.inventoryCode + "] 未在存货中匹配到");
                    }
                    else
                    {
                        _voucherView.idinventory = inventoryView.id;
                        // Cost fallback order: latestCost if present and non-zero, else invSCost,
                        // else 0. For example latestCost null and invSCost 12.5 gives 12.5.
                        _voucherView.latestCost = inventoryView.latestCost.HasValue ? inventoryView.latestCost.Value : 0.0M;

                        if (_voucherView.latestCost == 0)
                        {
                            _voucherView.latestCost = inventoryView.invSCost.HasValue ? inventoryView.invSCost.Value : 0.0M;
                        }

                        //校验单位
                        if (_voucherView.compositionQuantity != inventoryView.name)
                        {
                            // The row's unit text must equal inventoryView.name exactly as a
                            // string; a mismatch names the 1-based row, e.g. the third row reports
                            // 第3行.
                            throw new Exception($"当前第{_rownum + 1}行数据异常\r\t\n商品编码:[" + _voucherView.inventoryCode + "]" +
                                $"商品名称:[" + _voucherView.inventoryName + "]\r\t\n" +
                                $"当前单位[{_voucherView.compositionQuantity}]与T+系统单位[" + inventoryView.name + $"]不匹配\r\t\n" +
                                $"请验证该行数据是否与T+对应! "
                                );
                        }
                    }

                    // The warehouse ids are stored only after every check for the row has passed,
                    // so every row added to the result has non-zero warehouse and inventory ids.
                    _voucherView.idinwarehouse = idinwarehouse;
                    _voucherView.idoutwarehouse = idoutwarehouse;

                    _voucherViews.Add(_voucherView);
                    _rownum++;
                }

                // The result keeps the input order and length, since every row is either added or
                // causes a throw.
                return _voucherViews;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导入数据库
        /// </summary>
        /// <param name="list"></param>
        private void ToTPlus(List<TransVoucherView> list)
        {
            // The first row of the group supplies the voucher date, the departments and the
            // warehouse ids for the whole voucher; later rows' values for these are not read.
            DateTime voucherDate = list.First().voucherdate;

            // A voucher date in March gives a prefix like AL-yyyy-03-; the four-digit serial is
            // appended below.
            string voucherCode = "AL-" + voucherDate.ToString("yyyy-MM-");

            // Default maker values, used when the user lookup returns null or a user with an empty
            // name.
            string makerCode = "CSharp";
            int makerID = 20;
            string makerName = "00";

            EAP_User _user = EAPUser.GetUser(dbInfo.UfDataString, dbInfo.UserNum);

            // The null-conditional test covers both a missing user and a user with an empty name;
            // only then are the defaults replaced.
            if (!string.IsNullOrEmpty(_user?.Name))
            {
                makerCode = _user.Code;
                makerID = _user.id;
                makerName = _user.Name;
            }

            //自动编码处理
            SM_DocSerialNumber _doc = SMDocSerial.GetMaxSerialNumber(dbInfo.UfDataString, voucherCode, 33);
            // With no stored serial the code ends in 0001; with MaxSerialNumber 7 it is raised to
            // 8 in memory and the code ends in 0008. The raised value reaches the database only at
            // the end of the transaction.
            string _voucherCode = string.Empty;
            if (_doc == null)
            {
                _voucherCode = voucherCode + (1).ToString("0000");
            }
            else
            {
                _doc.MaxSerialNumber = _doc.MaxSerialNumber + 1;
                _voucherCode = voucherCode + _doc.MaxSerialNumber.ToString("0000");
            }

            // Department ids stay 0 when the first row has no department code.
            int _iddp = 0;
            int _idindp = 0;
            //单据
            if (!string.IsNullOrEmpty(list.First().indepartmentCode))
            {
                // indepartmentCode (the in-department) feeds _idindp, which becomes idindepartment,
                // and iddepartmentCode (the out-department) feeds _iddp, which becomes iddepartment.
                _idindp = int.Parse(list.First().indepartmentCode);
            }
            if (!string.IsNullOrEmpty(list.First().iddepartmentCode))
            {
                _iddp = int.Parse(list.First().iddepartmentCode);
            }

            // Every row in the group shares this warehouse pair, as Insert built the group on it.
            int idinwarehouse = list.First().idinwarehouse;
            int idoutwarehouse = list.First().idoutwarehouse;

            // Running sum of each detail line's rounded amount; used for both voucher totals and
            // both record headers.
            decimal _totalMoney = 0.0M;

            // The detail list and the two record-detail lists gain one entry per kept row in the
            // same order, which the transaction relies on to pair them by index.
            List<ST_TransVoucher_b> _transVoucher_Bs = new List<ST_TransVoucher_b>();
            List<ST_NewCurrentStock> _currentStocks_In = new List<ST_NewCurrentStock>();
            List<ST_NewCurrentStock> _currentStocks_Out = new List<ST_NewCurrentStock>();

            // The two stock lists hold one entry per inventory id each, shared by all rows of that
            // item in this group.
            List<ST_RDRecord_b> _stRDRecord_b_In = new List<ST_RDRecord_b>();
            List<ST_RDRecord_b> _stRDRecord_b_Out = new List<ST_RDRecord_b>();

            // Line counter for the detail codes: 0 gives "0000", 12 gives "0012". Skipped rows do
            // not advance it.
            int num = 0;
            foreach (var item in list)
            {
                // Quantity and unit joined as text, e.g. 5 and 箱 give "5箱".
                string _newunitstr = item.Quantity.ToString() + item.compositionQuantity;
                // The unit lookup runs per row after SetFullInfo, so an unknown unit still throws
                // here, before the transaction opens.
                int _idbaseunit = AAUnit.GetUnitId(dbInfo.UfDataString, item.compositionQuantity);
                if (_idbaseunit == 0)
                {
                    throw new Exception("单位 [" + item.compositionQuantity + "]  计量单位中匹配到");
                }

                decimal _price = 0.0M;
                //获取价格
                SummaryBookView summaryBook = SummaryBook.GetSummaryBook(dbInfo.UfDataString, voucherDate, item.idinventory, item.idoutwarehouse);

                // With a summary book row, the price is its average cost; FinalAmount 100 over
                // FinalQuantity 3 gives 33.33. A zero final quantity falls back to the row's cost
                // from SetFullInfo.
                if (summaryBook != null)
                {
                    decimal _quantity = summaryBook.FinalQuantity;
                    decimal _amount = summaryBook.FinalAmount;

                    if (_quantity == 0)
                    {
                        _price = Math.Round(item.latestCost, 2);
                    }
                    else
                    {
                        _price = Math.Round(_amount / _quantity, 2);
                    }
                }
                else
                {
                    // A row is dropped only when there is no summary book row and its quantity is
                    // 0; a zero-quantity row with a summary book row is still written.
                    if (item.Quantity == 0) //如果当前库存不存在,且当前行数据的数量也为0 直接跳过当前行数据的处理
                    {
                        continue;
                    }
                    //商品对应仓库无库存
                    //查询单价
                    _price = Math.Round(item.latestCost, 2);
                }

                // The amount uses the already-rounded price: quantity 4 at 33.33 gives 133.32.
                decimal moneyout = Math.Round(item.Quantity * _price, 2);

                // In and out price and amount are set to the same values, so the voucher's in and
                // out totals match.
                ST_TransVoucher_b _transVoucher_B = new ST_TransVoucher_b()
                {

                    code = num.ToString("0000"),
                    quantity = item.Quantity,
                    outPrice = _price,
                    outAmount = moneyout,
                    inPrice = _price,
                    inAmount = moneyout,
                    balanceAmount = 0.0M,

                    isManualCost = 1,
                    updatedBy = "",

                    compositionQuantity = _newunitstr,
                    idinventory = item.idinventory,
                    idbaseunit = _idbaseunit,
                    idunit = _idbaseunit,
                    baseQuantity = item.Quantity,
                    SaleOrderCode = "",
                    BoxNumber = "",
                    updated = DateTime.Now,
                };

                // Each line's amount is added right after its line is listed, so the total equals
                // the sum of the listed lines only.
                _transVoucher_Bs.Add(_transVoucher_B);

                //获取当前商品成本
                _totalMoney += moneyout;

                //在途通道                 
                //更新当前库存
                string propertyName = "TransOnWay";


                // The shared connection is opened only when closed, and closed after the query, so
                // each stock read stands alone.
                if (dbConnection.State == ConnectionState.Closed)
                {
                    dbConnection.Open();
                }

                // In-transit stock is read on the dbConnection field, outside the transaction that
                // writes it later. An item that stands on an earlier row of this group takes that
                // row's stock object, so both quantities add up in one stock row.
                var _stock = _currentStocks_In.Find(t1 => t1.idinventory == item.idinventory) ?? dbConnection.Query<ST_NewCurrentStock>("SELECT *  FROM ST_NewCurrentStock WHERE propertyName=@propertyName and idinventory=@idinventory AND idwarehouse=@idwarehouse", new { propertyName, idinventory = item.idinventory, idwarehouse = idinwarehouse }).FirstOrDefault();
                dbConnection.Close();
                // A new stock object starts at this row's quantity; an existing one, read from the
                // database or from an earlier row, has the quantity added.
                if (_stock == null)//添加当前库存
                {
                    _stock = new ST_NewCurrentStock()
                    {
                        idinventory = item.idinventory,
                        idwarehouse = idinwarehouse,
                        idbaseunit = _idbaseunit,
                        propertyName = propertyName,
                        baseQuantity = item.Quantity,
                        IdMarketingOrgan = 1,
                        isCarriedForwardOut = 0,
                        isCarriedForwardIn = 0,
                        updated = DateTime.Now,
                    };

                }
                else
                {
                    _stock.baseQuantity += item.Quantity;
                    _stock.updated = DateTime.Now;

                }
                // Contains checks reference identity here, so a stock object taken from the list
                // is not added twice.
                if (!_currentStocks_In.Contains(_stock)) _currentStocks_In.Add(_stock);

                //调拨在途通道
                propertyName = "TransForDispatch";

                // Same steps as the in-warehouse stock, but for the out-warehouse and the
                // TransForDispatch property name.
                if (dbConnection.State == ConnectionState.Closed)
                {
                    dbConnection.Open();
                }
                // Lookup by inventory only is enough, as the group has one out-warehouse; a second
                // row of the same item reuses the first row's object.
                _stock = _currentStocks_Out.Find(t1 => t1.idinventory == item.idinventory) ?? dbConnection.Query<ST_NewCurrentStock>("SELECT *  FROM ST_NewCurrentStock WHERE propertyName=@propertyName and idinventory=@idinventory AND idwarehouse=@idwarehouse", new { propertyName, idinventory = item.idinventory, idwarehouse = idoutwarehouse }).FirstOrDefault();
                dbConnection.Close();

                if (_stock == null)//添加当前库存
                {
                    _stock = new ST_NewCurrentStock()
                    {
                        idinventory = item.idinventory,
                        idwarehouse = idoutwarehouse,
                        idbaseunit = _idbaseunit,
                        propertyName = propertyName,
                        baseQuantity = item.Quantity,
                        IdMarketingOrgan = 1,
                        isCarriedForwardOut = 0,
                        isCarriedForwardIn = 0,
                        updated = DateTime.Now,
                    };

                }
                else
                {
                    _stock.baseQuantity += item.Quantity;
                    _stock.updated = DateTime.Now;

                }
                // After this, each inventory id has exactly one TransForDispatch entry for the
                // out-warehouse.
                if (!_currentStocks_Out.Contains(_stock)) _currentStocks_Out.Add(_stock);

                //出入库
                var _rdinrecord = new ST_RDRecord_b
                {
                    amount = moneyout,
                    isCostAccounted = 0,
                    updated = voucherDate,
                    quantity = item.Quantity,
                    idsourcevouchertype = 33,

                    isManualCost = 1,
                    taxFlag = 0,

                    SourceVoucherDetailIdByMergedFlow = 29,
                    updatedBy = makerName,
                    SourceVoucherIdByMergedFlow = 10,
                    baseQuantity = item.Quantity,
                    idsourceVoucherTypeByMergedFlow = 33,

                    idinventory = item.idinventory,

                    code = num.ToString().PadLeft(4, '0'),
                    createdtime = voucherDate,
                    idunit = _idbaseunit,
                    isNoModify = "Inventory#InvBarCode#SaleOrderCode#Unit#Project#Quantity#Unit2#Quantity2#ChangeRate#CompositionQuantity#Batch#ProductionDate#ExpiryDate#Inventory_Code#Warehouse#InvBarCode_BarCode#Inventory_Specification#SourceVoucherType#SourceVoucherCode#SaleOrderCode#ReceiveVoucherCode#",
                    isPresent = 0,
                    idbusiTypeByMergedFlow = 58,

                    IsModifiedPrice = 0,

                    SourceVoucherCodeByMergedFlow = _voucherCode,
                    saleOrderCode = "",

                    idbaseunit = _idbaseunit,
                    IsPromotionPresent = 0,
                    idwarehouse = idinwarehouse,
                    compositionQuantity = _newunitstr,

                    inventoryLocation = "",

                    basePrice = _price,
                    sourceVoucherCode = _voucherCode,
                    price = _price,
                    isNewMaterialFeed = 0,
                    isAdjustQuantityFeed = 0,
                    ts = ConvertToTimeStamp(voucherDate),
                };

                // The stock-in detail points at the in-warehouse; the 29 and 10 in its MergedFlow
                // fields are replaced by real ids inside the transaction.
                _stRDRecord_b_In.Add(_rdinrecord);

                //来源仓库
                var _rdoutrecord = new ST_RDRecord_b
                {
                    amount = moneyout,
                    isCostAccounted = 0,
                    updated = voucherDate,
                    quantity = item.Quantity,
                    idsourcevouchertype = 33,
                    isManualCost = 1,
                    taxFlag = 0,

                    SourceVoucherDetailIdByMergedFlow = 29,
                    updatedBy = makerName,
                    SourceVoucherIdByMergedFlow = 10,
                    baseQuantity = item.Quantity,
                    idsourceVoucherTypeByMergedFlow = 33,
                    idinventory = item.idinventory,
                    code = num.ToString().PadLeft(4, '0'),
                    createdtime = voucherDate,
                    idunit = _idbaseunit,

                    isNoModify = "InvBarCode#Inventory#SaleOrderCode#Unit#Project#Quantity#Unit2#Quantity2#ChangeRate#CompositionQuantity#Batch#ProductionDate#ExpiryDate#ReceiveVoucherCode#",
                    isPresent = 0,
                    idbusiTypeByMergedFlow = 58,
                    IsModifiedPrice = 0,
                    SourceVoucherCodeByMergedFlow = _voucherCode,
                    saleOrderCode = "",

                    idbaseunit = _idbaseunit,
                    IsPromotionPresent = 0,
                    idwarehouse = idoutwarehouse,
                    compositionQuantity = _newunitstr,
                    inventoryLocation = "",
                    basePrice = _price,
                    sourceVoucherCode = _voucherCode,
                    price = _price,
                    isNewMaterialFeed = 0,
                    isAdjustQuantityFeed = 0,
                    ts = ConvertToTimeStamp(voucherDate),
                };


                // The stock-out detail matches the stock-in detail except for its warehouse and
                // its isNoModify list.
                _stRDRecord_b_Out.Add(_rdoutrecord);

                // Incremented only for rows that reached this point, so codes stay gap-free after
                // skipped rows.
                num++;
            }

            // The voucher header takes its totals from the rounded line sum and its departments
            // and warehouses from the first row.
            ST_TransVoucher _transVoucher = new ST_TransVoucher()
            {

                code = _voucherCode,

                totalInAmount = _totalMoney,
                totalOutAmount = _totalMoney,
                maker = makerCode,
                makerid = makerID,
                iscarriedforwardout = 0,
                iscarriedforwardin = 0,
                ismodifiedcode = 0,
                updatedBy = makerName,
                idbusitype = 58,
                IdMarketingOrgan = 1,
                iddispatchstyle = 10,
                idreceivestyle = 11,
                idinwarehouse = idinwarehouse,
                idoutwarehouse = idoutwarehouse,
                voucherState = 181,
                idvouchertype = 33,
                voucherdate = voucherDate,
                //部门
                idindepartment = _idindp,
                iddepartment = _iddp,
                madedate = DateTime.Now,
                createdtime = voucherDate,
                updated = voucherDate,
                isNoModify = "",
                memo = "",

            };


            // The check runs before the transaction, so a code that already exists stops the
            // import with nothing written for this group.
            var existing = dbConnection.Query<ST_TransVoucher>("SELECT * FROM ST_TransVoucher WHERE code=@code", new { code = _transVoucher.code });
            if (existing.Count() > 0)
            {
                throw new Exception($"服务端单据自增故障!导入失败");
            }

            //出入库单

            var stRecord_In = new ST_RDRecord
            {
                idrdstyle = 11,
                PurchaseOrderCode = "",
                iscarriedforwardin = 0,
                amount = _totalMoney,
                createdtime = voucherDate,
                madedate = voucherDate,
                makerid = makerID,
                maker = makerCode,
                rdDirectionFlag = 1,
                iscarriedforwardout = 0,
                isCostAccount = 0,
                idsourcevouchertype = 33,
                sourceVoucherCode = _voucherCode,
                VoucherYear = voucherDate.Year,
                PrintCount = 0,
                accountingperiod = voucherDate.Month,
                isMergedFlow = 1,
                accountingyear = voucherDate.Year,
                idbusitype = 58,
                IdMarketingOrgan = 1,
                VoucherPeriod = voucherDate.Month,
                voucherState = "181",
                voucherdate = voucherDate,
                ismodifiedcode = 1,
                updatedBy = makerName,
                memo = "",

                isAutoGenerate = 1,
                code = "AL" + _voucherCode,
                ManufactureOrderCode = "",

                idwarehouse = idinwarehouse,
                updated = voucherDate,

                idvouchertype = 17,
                isNoModify = "BusiType#Warehouse#Project#RdStyle#Department#Clerk#Memo#VoucherDate#VoucherDate#Code#SourceVoucherType#SourceVoucherCode#SaleOrderCode#",
                IsCostAccounted = 0,
                printTime = 0,
                ts = ConvertToTimeStamp(voucherDate),

            };

            // The stock-out header shares the code "AL" + voucher code (e.g. "ALAL-yyyy-MM-0008")
            // with the stock-in header; they differ in warehouse, idrdstyle, rdDirectionFlag,
            // idvouchertype and isNoModify.
            var stRecord_Out = new ST_RDRecord
            {
                idrdstyle = 10,
                PurchaseOrderCode = "",
                iscarriedforwardin = 0,
                amount = _totalMoney,
                createdtime = voucherDate,
                madedate = voucherDate,
                makerid = makerID,
                maker = makerCode,
                rdDirectionFlag = 0,
                iscarriedforwardout = 0,
                isCostAccount = 0,
                idsourcevouchertype = 33,
                sourceVoucherCode = _voucherCode,
                VoucherYear = voucherDate.Year,
                PrintCount = 0,
                accountingperiod = voucherDate.Month,
                isMergedFlow = 1,
                accountingyear = voucherDate.Year,
                idbusitype = 58,
                IdMarketingOrgan = 1,
                VoucherPeriod = voucherDate.Month,
                voucherState = "181",
                voucherdate = voucherDate,
                ismodifiedcode = 1,
                updatedBy = makerName,
                memo = "",

                isAutoGenerate = 1,
                code = "AL" + _voucherCode,
                ManufactureOrderCode = "",

                idwarehouse = idoutwarehouse,
                updated = voucherDate,

                idvouchertype = 30,
                isNoModify = "BusiType#Warehouse#Project#RdStyle#Department#Clerk#Memo#VoucherDate#",
                IsCostAccounted = 0,
                printTime = 0,
                ts = ConvertToTimeStamp(voucherDate),

            };

            // A new connection is used for the writes so that all of them share one transaction;
            // the dbConnection field is not part of it.
            using (SqlConnection _context = new SqlConnection(dbInfo.UfDataString))
            {
                _context.Open();

                // Inserts go parent-first because each child copies an id that only exists after
                // its parent's insert.
                using (IDbTransaction tran = _context.BeginTransaction())
                {
                    try
                    {
                        //插入直接调拨单
                        _context.Insert(_transVoucher, tran);
                        //调拨单单详情
                        _transVoucher_Bs.ForEach((ST_TransVoucher_b x) =>
                        {
                            // The code reads _transVoucher.ID right after the header insert, so it
                            // depends on Insert filling that property with the new identity.
                            x.idTransVoucherDTO = _transVoucher.ID;
                            _context.Insert(x, tran);
                        });

                        //修改出入库
                        stRecord_Out.sourceVoucherId = _transVoucher.ID;
                        // Both record headers are inserted before any record detail, since the
                        // details need their Id values below.
                        _context.Insert(stRecord_Out, tran);

                        stRecord_In.sourceVoucherId = _transVoucher.ID;
                        _context.Insert(stRecord_In, tran);

                        //修改出入库 详情 sourceVoucherDetailId ，checkVoucherId，
                        int index = 0;
                        // Index i pairs the i-th voucher line with the i-th stock-out and stock-in
                        // details; the three lists were filled together, so they have equal
                        // length.
                        foreach (var item in _transVoucher_Bs)
                        {
                            // This overwrites the 29 set when the detail was built with the line's
                            // database id.
                            _stRDRecord_b_Out[index].sourceVoucherDetailId = item.id;
                            _stRDRecord_b_Out[index].SourceVoucherDetailIdByMergedFlow = item.id;

                            _stRDRecord_b_In[index].sourceVoucherDetailId = item.id;
                            _stRDRecord_b_In[index].SourceVoucherDetailIdByMergedFlow = item.id;

                            index++;
                        }
                        //调出详情入库
                        _stRDRecord_b_Out.ForEach((ST_RDRecord_b x) =>
                        {
                            // The 10 set when the detail was built is overwritten here with the
                            // voucher's id.
                            x.sourceVoucherId = _transVoucher.ID;
                            x.idRDRecordDTO = stRecord_Out.Id;
                            x.SourceVoucherIdByMergedFlow = _transVoucher.ID;
                            _context.Insert(x, tran);
                        });

                        //调入详情入库
                        _stRDRecord_b_In.ForEach((ST_RDRecord_b x) =>
                        {
                            x.sourceVoucherId = _transVoucher.ID;
                            x.idRDRecordDTO = stRecord_In.Id;
                            x.SourceVoucherIdByMergedFlow = _transVoucher.ID;
                            _context.Insert(x, tran);
                        });
                        //修当前库存
                        _currentStocks_In.ForEach((ST_NewCurrentStock x) =>
                        {
                            // An id of 0 marks an object built in this run, which gets inserted;
                            // objects read from the database carry their id and are updated.
                            if (x.id == 0)
                            {
                                _context.Insert(x, tran);
                            }
                            else
                            {
                                _context.Update(x, tran);
                            }
                        });

                        _currentStocks_Out.ForEach((ST_NewCurrentStock x) =>
                        {
                            if (x.id == 0)
                            {
                                _context.Insert(x, tran);
                            }
                            else
                            {
                                _context.Update(x, tran);
                            }
                        });

                        //储存单号信息
                        if (_doc == null)
                        {
                            // The first voucher for a prefix creates its serial row starting at 1,
                            // which matches the 0001 code used above.
                            _doc = new SM_DocSerialNumber()
                            {
                                idusedrule = _transVoucher.ID,
                                idvouchertype = 33,
                                MaxSerialNumber = 1,
                                SerialNumberPrefixion = voucherCode,
                            };
                            _context.Insert(_doc, tran);
                        }
                        else
                        {
                            // The update is keyed by prefix and voucher type, writing back the
                            // raised MaxSerialNumber.
                            const string sql = "UPDATE SM_DocSerialNumber SET MaxSerialNumber = @MaxSerialNumber where SerialNumberPrefixion=@SerialNumberPrefixion and idvouchertype=@idvouchertype";
                            _context.Execute(sql, _doc, tran);
                        }

                        // Everything in this group, including the serial, becomes visible only at
                        // this commit; earlier groups stay committed if a later one fails.
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // On any failure the whole group is undone, and the new exception's
                        // message starts with the first row's out-warehouse text.
                        tran.Rollback();
                        throw new Exception(list.First().outwarehouse + ex.Message);
                    }
                }
            }

        }

        /// <summary>
        /// 装换成TP时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public byte[] ConvertToTimeStamp(DateTime time)
        {
            // Elapsed milliseconds from the Unix epoch after shifting the input back eight hours,
            // written as lowercase hex text.
            DateTime _TimeStampStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);//1970-01-01 00:00:00
            // The input's Kind is not checked; the subtraction uses the raw clock values. One
            // second past the epoch after the shift gives 1000 ms.
            long _time = (long)(time.AddHours(-8) - _TimeStampStart).TotalMilliseconds;
            // 1000 becomes "3e8", returned as the bytes of that text in the platform's default
            // encoding, not as a binary number.
            return System.Text.Encoding.Default.GetBytes(_time.ToString("x"));
        }

    }
}
