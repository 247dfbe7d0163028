using System;
using System.Linq;
using LanvoBex.TPlus.Module;
using Xunit;

namespace LanvoBex.TPlus.Tests
{
    public class ModuleTests
    {
        private readonly StandInDatabase db = new StandInDatabase();

        [Fact]
        public void Warehouse_finds_warehouses_and_departments_by_code_or_name()
        {
            // Warehouse codes 02 and 03 are sample warehouses 一店仓 (id 2) and 二店仓 (id 3).
            // GetWarehouseId looks one up by name rather than by code.
            var warehouse = Warehouse.GetWarehouse(db.Conn, "02");
            Assert.Equal((2, "02", "一店仓"), (warehouse.id, warehouse.Code, warehouse.Name));
            Assert.Null(Warehouse.GetWarehouse(db.Conn, "09"));
            Assert.Equal(3, Warehouse.GetWarehouseId(db.Conn, "二店仓"));
            Assert.Equal(3, Warehouse.GetIdWarehouseCode(db.Conn, "03"));
            Assert.Equal(0, Warehouse.GetIdWarehouseCode(db.Conn, "09"));

            Assert.Equal("二店", Warehouse.DepartmentCode(db.Conn, "D02").Name);
            Assert.Equal(2, Warehouse.GetDepartmentCode(db.Conn, "D02"));
            Assert.Equal(0, Warehouse.GetDepartmentCode(db.Conn, "D99"));
            Assert.Equal(1, Warehouse.GetDepartment(db.Conn, "一店"));
        }

        [Fact]
        public void Inventory_unit_user_and_serial_lookups_read_the_master_records()
        {
            var inventory = Inventory.GetInventoryView(db.Conn, "0002");
            Assert.Equal((2, "矿泉水", "箱", 23m), (inventory.id, inventory.InventoryName, inventory.name, inventory.invSCost));
            Assert.Null(Inventory.GetInventoryView(db.Conn, "9999"));

            db.Execute("insert into AA_Inventory (id, Code, name, idunit, latestCost) values (7, '7', '纸巾', 1, 3.5)");
            var table = Inventory.GetInventoryTable(db.Conn, 7);
            Assert.Equal((7L, 3.5), ((long)table.Rows[0]["id"], Convert.ToDouble(table.Rows[0]["latestCost"])));
            Assert.Empty(Inventory.GetInventoryTable(db.Conn, 8).Rows);

            Assert.Equal(2, AAUnit.GetUnitId(db.Conn, "箱"));

            var user = EAPUser.GetUser(db.Conn, "admin");
            Assert.Equal((1, "001", "admin"), (user.id, user.Code, user.Name));
            Assert.Null(EAPUser.GetUser(db.Conn, "nobody"));

            // A serial is matched on prefix and voucher type together, so the same prefix under
            // type 38 finds nothing.
            db.Execute("insert into SM_DocSerialNumber (SerialNumberPrefixion, idvouchertype, MaxSerialNumber) values ('AL-2026-03-', 33, 7)");
            Assert.Equal(7, SMDocSerial.GetMaxSerialNumber(db.Conn, "AL-2026-03-", 33).MaxSerialNumber);
            Assert.Null(SMDocSerial.GetMaxSerialNumber(db.Conn, "AL-2026-03-", 38));
        }

        [Fact]
        public void SummaryBook_takes_the_latest_balance_at_or_before_the_month()
        {
            // Adds an April balance for the pair (1, 1) on top of the samples. A 31 March lookup
            // must skip this 202604 row and take the earlier one (40, worth 100), while 1 May
            // takes the April row (9). Nothing exists before 2026, and the pair (2, 1) has no row.
            db.Execute("insert into ST_SummaryBook (AccountYearPeriod, Idinventory, Idwarehouse, FinalQuantity, FinalAmount) values (202604, 1, 1, 9, 90)");

            var march = SummaryBook.GetSummaryBook(db.Conn, new DateTime(2026, 3, 31), 1, 1);
            Assert.Equal((40m, 100m), (march.FinalQuantity, march.FinalAmount));
            Assert.Equal(9m, SummaryBook.GetSummaryBook(db.Conn, new DateTime(2026, 5, 1), 1, 1).FinalQuantity);
            Assert.Null(SummaryBook.GetSummaryBook(db.Conn, new DateTime(2025, 12, 31), 1, 1));
            Assert.Null(SummaryBook.GetSummaryBook(db.Conn, new DateTime(2026, 3, 31), 2, 1));
        }
    }
}
