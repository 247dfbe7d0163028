/*
 * Tests the transfer-voucher import. DataTableToView turns a sheet into lines, TransVoucher.Insert
 * writes vouchers, stock records and in-transit stock, and DBConnProvide.TransVoucher consumes a
 * line list. Tests seed rows with raw SQL and read tables back ordered by id, so the asserted
 * sequences follow insert order. One voucher is expected per out/in warehouse pair, and a bad code
 * on any line must leave no voucher written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoBex.TPlus.Entity;
using LanvoBex.TPlus.Models;
using Xunit;

namespace LanvoBex.TPlus.Tests
{
    public class TransVoucherTests
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test starts with its own database.
        /// </summary>
        private readonly StandInDatabase db = new StandInDatabase();

        /// <summary>
        /// The nine headings match the order of the row arrays, and Columns.Add(name) makes every
        /// column a string, so quantity and date arrive as text.
        /// </summary>
        private static DataTable Sheet(params object[][] rows)
        {
            var sheet = new DataTable();
            foreach (var column in new[] { "商品编码", "调出门店", "调出门店编码", "调入店名", "调入店名编码", "品项", "单位", "数量", "调拨日期" })
                sheet.Columns.Add(column);
            foreach (var row in rows)
                sheet.Rows.Add(row);
            return sheet;
        }

        /// <summary>
        /// Cola and Water both go from 01 to 02, while ColaToShop2 goes from 01 to 03, so the three
        /// rows form two warehouse pairs.
        /// </summary>
        private static readonly object[] Cola = { "0001", "总仓", "01", "一店仓", "02", "可乐", "个", "3", "2026-03-15" };
        private static readonly object[] Water = { "0002", "总仓", "01", "一店仓", "02", "矿泉水", "箱", "2", "2026-03-15" };
        private static readonly object[] ColaToShop2 = { "0001", "总仓", "01", "二店仓", "03", "可乐", "个", "5", "2026-03-15" };

        [Fact]
        public void DataTableToView_maps_the_sheet_columns()
        {
            var line = Module.TransVoucher.DataTableToView(Sheet(Cola)).Single();

            Assert.Equal(("0001", "总仓", "01", "一店仓", "02", "可乐", "个"), (line.inventoryCode, line.outwarehouse,
                line.Codeoutwarehouse, line.inwarehouse, line.Codeinwarehouse, line.inventoryName, line.compositionQuantity));
            Assert.Equal((3m, new DateTime(2026, 3, 15)), (line.Quantity, line.voucherdate));
        }

        /// <summary>
        /// A bad quantity is reported by the item code, but a bad date is reported by its raw text.
        /// </summary>
        [Theory]
        [InlineData("three", "2026-03-15", "商品编码为[0001]数量格式有误!")]
        [InlineData("3", "someday", "调拨日期为[someday]格式有误!")]
        public void DataTableToView_refuses_a_bad_quantity_or_date(string quantity, string date, string message)
        {
            var error = Assert.ThrowsAny<Exception>(() => Module.TransVoucher.DataTableToView(
                Sheet(new object[] { "0001", "总仓", "01", "一店仓", "02", "可乐", "个", quantity, date })));

            Assert.Equal(message, error.Message);
        }

        [Fact]
        public void Insert_writes_a_voucher_with_records_and_in_transit_stock_per_warehouse_pair()
        {
            // This seeds the period 202603 cost of item 1 in warehouse 1 as quantity 3 and amount
            // 100, which sets the out price checked below.
            db.Execute("insert into ST_SummaryBook (AccountYearPeriod, Idinventory, Idwarehouse, FinalQuantity, FinalAmount) values (202603, 1, 1, 3, 100)");

            var sheetLines = Module.TransVoucher.DataTableToView(Sheet(Cola, Water, ColaToShop2));
            (sheetLines[0].iddepartmentCode, sheetLines[0].indepartmentCode) = ("D01", "D02");
            new TransVoucher(db.Info).Insert(sheetLines);

            var vouchers = db.Query<ST_TransVoucher>("select * from ST_TransVoucher order by ID");
            // Vouchers are expected per warehouse pair in sheet order, with codes built from the
            // transfer month and a running serial.
            Assert.Equal(new[] { "AL-2026-03-0001", "AL-2026-03-0002" }, vouchers.Select(v => v.code));
            Assert.Equal(new[] { (1, 2), (1, 3) }, vouchers.Select(v => (v.idoutwarehouse, v.idinwarehouse)));
            Assert.Equal((1, 2), (vouchers[0].iddepartment, vouchers[0].idindepartment));
            Assert.All(vouchers, v => Assert.Equal(("001", 1), (v.maker, v.makerid)));

            var lines = db.Query<ST_TransVoucher_b>("select * from ST_TransVoucher_b order by id");
            Assert.Equal(new[] { vouchers[0].ID, vouchers[0].ID, vouchers[1].ID }, lines.Select(l => l.idTransVoucherDTO));
            // The seeded amount 100 over quantity 3 gives 33.33 after rounding, and 3 × 33.33
            // gives 99.99.
            Assert.Equal((33.33m, 99.99m), (lines[0].outPrice, lines[0].outAmount));
            Assert.Equal(lines[0].outAmount + lines[1].outAmount, vouchers[0].totalOutAmount);

            var records = db.Query<ST_RDRecord>("select * from ST_RDRecord order by Id");
            // Each voucher is expected to get two records, the first on out warehouse 1 and the
            // second on that voucher's in warehouse.
            Assert.Equal(new[] { (30, 1), (17, 2), (30, 1), (17, 3) }, records.Select(r => (r.idvouchertype, r.idwarehouse)));
            Assert.Equal(new[] { vouchers[0].ID, vouchers[0].ID, vouchers[1].ID, vouchers[1].ID }, records.Select(r => r.sourceVoucherId));

            var recordLines = db.Query<ST_RDRecord_b>("select * from ST_RDRecord_b order by id");
            Assert.Equal(new[] { records[0].Id, records[0].Id, records[1].Id, records[1].Id, records[2].Id, records[3].Id },
                recordLines.Select(l => l.idRDRecordDTO));
            // Both of a voucher's lines are copied under each of its two records.
            Assert.Equal(new[] { lines[0].id, lines[1].id, lines[0].id, lines[1].id, lines[2].id, lines[2].id },
                recordLines.Select(l => l.sourceVoucherDetailId));

            // Cola in transit to warehouse 2 is 3 and to warehouse 3 is 5, so its dispatch total
            // from warehouse 1 is 3 + 5 = 8.
            Assert.Equal(new[] { ("TransOnWay", 2, 1, 3m), ("TransOnWay", 2, 2, 2m), ("TransForDispatch", 1, 1, 8m),
                ("TransForDispatch", 1, 2, 2m), ("TransOnWay", 3, 1, 5m) }, Stock());

            // A second import continues the serial at 3 and adds to the existing stock rows
            // instead of adding new ones, for example 8 + 3 = 11.
            new TransVoucher(db.Info).Insert(Module.TransVoucher.DataTableToView(Sheet(Cola)));

            Assert.Equal("AL-2026-03-0003", db.Query<string>("select code from ST_TransVoucher order by ID desc").First());
            Assert.Equal(3, db.Query<int>("select MaxSerialNumber from SM_DocSerialNumber").Single());
            Assert.Equal(new[] { ("TransOnWay", 2, 1, 6m), ("TransOnWay", 2, 2, 2m), ("TransForDispatch", 1, 1, 11m),
                ("TransForDispatch", 1, 2, 2m), ("TransOnWay", 3, 1, 5m) }, Stock());
        }

        /// <summary>
        /// This projects stock rows into (property, warehouse, item, quantity) tuples so they
        /// compare in id order.
        /// </summary>
        private IEnumerable<(string, int, int, decimal)> Stock() =>
            db.Query<ST_NewCurrentStock>("select * from ST_NewCurrentStock order by id")
                .Select(s => (s.propertyName, s.idwarehouse, s.idinventory, s.baseQuantity));

        [Fact]
        public void Insert_adds_up_the_in_transit_stock_of_an_item_that_stands_twice_in_a_group()
        {
            // The two Cola lines fall into one group, so 3 + 3 = 6 lands on a single row, and a
            // second run raises it to 12.
            new TransVoucher(db.Info).Insert(Module.TransVoucher.DataTableToView(Sheet(Cola, Cola)));
            Assert.Equal(new[] { ("TransOnWay", 2, 1, 6m), ("TransForDispatch", 1, 1, 6m) }, Stock());

            new TransVoucher(db.Info).Insert(Module.TransVoucher.DataTableToView(Sheet(Cola, Cola)));
            Assert.Equal(new[] { ("TransOnWay", 2, 1, 12m), ("TransForDispatch", 1, 1, 12m) }, Stock());
        }

        [Theory]
        [InlineData("09", null, "调入仓库编码[09] 未在仓库中匹配到")]
        [InlineData("03", "D99", "调入部门编码[D99] 未在部门中匹配到")]
        public void Insert_refuses_an_unknown_warehouse_or_department_code_and_writes_nothing(string inwarehouseCode, string indepartmentCode, string message)
        {
            var lines = Module.TransVoucher.DataTableToView(Sheet(Cola,
                new object[] { "0001", "总仓", "01", "二店仓", inwarehouseCode, "可乐", "个", "5", "2026-03-15" }));
            // The bad code sits on the second line, yet the count below must stay 0, so the valid
            // first pair is not written either.
            lines[1].indepartmentCode = indepartmentCode;

            var error = Assert.ThrowsAny<Exception>(() => new TransVoucher(db.Info).Insert(lines));

            Assert.Equal(message, error.Message);
            Assert.Equal(0, db.Query<int>("select count(*) from ST_TransVoucher").Single());
        }

        [Fact]
        public void DBConnProvide_walks_every_warehouse_pair_off_the_list()
        {
            var lines = Module.TransVoucher.DataTableToView(Sheet(Cola, Water, ColaToShop2));
            // Warehouse ids are set directly instead of being resolved from codes.
            lines[0].idinwarehouse = lines[1].idinwarehouse = 2;
            lines[2].idinwarehouse = 3;

            new DBConnProvide(db.Info).TransVoucher(lines);

            // The list is expected to be emptied as each pair's lines are consumed.
            Assert.Empty(lines);
        }
    }
}
