using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanvoBex.TPlus.Entity;
using LanvoBex.TPlus.Models;
using Xunit;

namespace LanvoBex.TPlus.Tests
{
    public class CheckVoucherTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own database file, and
        /// voucher numbering starts from an empty serial table.
        /// </summary>
        private readonly StandInDatabase db = new StandInDatabase();

        private static CheckVoucherView Line(string warehouseCode, string inventoryCode, string unit, decimal quantity) =>
            new CheckVoucherView { warehouseCode = warehouseCode, inventoryCode = inventoryCode, unit = unit, Quantity = quantity };

        [Fact]
        public void DataTableToView_maps_the_sheet_columns_and_takes_an_unreadable_count_as_zero()
        {
            var sheet = new DataTable();
            foreach (var column in new[] { "仓库编码", "商品编码", "单位", "本期盘点" })
                sheet.Columns.Add(column);
            // The padded " 38 " is expected to read as 38, and "x" as 0 (see the last assert).
            sheet.Rows.Add("01", "0001", "个", " 38 ");
            sheet.Rows.Add("02", "0002", "箱", "x");

            var lines = Module.CheckVoucher.DataTableToView(sheet);

            Assert.Equal(new[] { "01", "02" }, lines.Select(l => l.warehouseCode));
            Assert.Equal(new[] { "0001", "0002" }, lines.Select(l => l.inventoryCode));
            Assert.Equal(new[] { "个", "箱" }, lines.Select(l => l.unit));
            Assert.Equal(new[] { 38m, 0m }, lines.Select(l => l.Quantity));
        }

        [Fact]
        public void Insert_writes_one_voucher_per_warehouse_with_book_quantity_cost_and_maker()
        {
            // Book balance for period 202603: 3 units worth 100 for inventory id 2 in warehouse id
            // 1.
            db.Execute("insert into ST_SummaryBook (AccountYearPeriod, Idinventory, Idwarehouse, FinalQuantity, FinalAmount) values (202603, 2, 1, 3, 100)");

            // There are three lines over warehouses 01 and 02. The test expects one voucher for
            // each warehouse, numbered in id order, with the maker taken from user "admin" (code
            // 001, id 1).
            new CheckVoucher(db.Info).Insert(new List<CheckVoucherView>
            {
                Line("01", "0002", "箱", 5),
                Line("02", "0001", "个", 12),
                Line("02", "0002", "箱", 0),
            }, new DateTime(2026, 3, 31));

            var vouchers = db.Query<ST_CheckVoucher>("select * from ST_CheckVoucher order by id");
            Assert.Equal(new[] { "BA-2026-03-0001", "BA-2026-03-0002" }, vouchers.Select(v => v.code));
            Assert.Equal(new[] { 1, 2 }, vouchers.Select(v => v.idwarehouse));
            Assert.All(vouchers, v => Assert.Equal(("001", 1, "admin"), (v.maker, v.makerid, v.updatedBy)));

            var lines = db.Query<ST_CheckVoucher_b>("select * from ST_CheckVoucher_b order by id");
            // Exactly two lines are expected, one for each voucher. The 02/0002 line, counted 0
            // with no book balance, is not expected to be written.
            Assert.Equal(new[] { vouchers[0].id, vouchers[1].id }, lines.Select(l => l.idCheckVoucherDTO));
            var counted = lines[0];
            // Worked numbers: price 100 / 3 = 33.33 to two places; book amount 3 × 33.33 = 99.99;
            // counted amount 5 × 33.33 = 166.65; balance 5 − 3 = 2, worth 2 × 33.33 = 66.66.
            Assert.Equal((3m, 5m, 33.33m, 2m, 66.66m, 2), (counted.quantityInStock, counted.quantity, counted.price,
                counted.balanceQuantity, counted.balanceAmount, counted.idunit));
            Assert.Equal((99.99m, 166.65m, 2m), (counted.amountInStock, counted.amount, counted.baseBalanceQuantity));
            // No book row exists for inventory 1 in warehouse 2, so the book quantity is 0 and the
            // balance equals the count.
            Assert.Equal((0m, 12m, 12m), (lines[1].quantityInStock, lines[1].quantity, lines[1].balanceQuantity));

            // The serial counter for voucher type 38 is expected to stand at 2 after two vouchers
            // in one month.
            Assert.Equal(2, db.Query<int>("select MaxSerialNumber from SM_DocSerialNumber where idvouchertype = 38").Single());
        }

        [Fact]
        public void Insert_goes_on_numbering_from_the_stored_serial()
        {
            // The same instance inserts twice in March. The second insert continues from the
            // stored serial, and only one serial row is expected to remain.
            var voucher = new CheckVoucher(db.Info);
            voucher.Insert(new List<CheckVoucherView> { Line("01", "0001", "个", 38) }, new DateTime(2026, 3, 1));
            voucher.Insert(new List<CheckVoucherView> { Line("01", "0001", "个", 39) }, new DateTime(2026, 3, 31));

            Assert.Equal(new[] { "BA-2026-03-0001", "BA-2026-03-0002" }, db.Query<string>("select code from ST_CheckVoucher order by id"));
            Assert.Equal(2, db.Query<int>("select MaxSerialNumber from SM_DocSerialNumber").Single());
        }

        [Theory]
        [InlineData("09", "0001", "个", "[09] 未在仓库中匹配到")]
        [InlineData("01", "9999", "个", "[9999] 未在存货中匹配到")]
        [InlineData("01", "0001", "箱", "[箱] 与T+ [个]不匹配")]
        [InlineData("02", "0001", "个", "[仓库编号02]中存在重复的[存货编号0001]")]
        public void Insert_refuses_a_bad_line_and_writes_nothing(string warehouseCode, string inventoryCode, string unit, string message)
        {
            var error = Assert.ThrowsAny<Exception>(() => new CheckVoucher(db.Info).Insert(new List<CheckVoucherView>
            {
                Line("02", "0001", "个", 12),
                Line(warehouseCode, inventoryCode, unit, 1),
            }, new DateTime(2026, 3, 31)));

            Assert.Contains(message, error.Message);
            // Nothing is written even though the first line is valid, so the checks are expected
            // to run before any insert.
            Assert.Equal(0, db.Query<int>("select count(*) from ST_CheckVoucher").Single());
            Assert.Equal(0, db.Query<int>("select count(*) from ST_CheckVoucher_b").Single());
        }
    }
}
