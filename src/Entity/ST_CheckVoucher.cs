/*
 * Maps one header row of the ST_CheckVoucher table for Dapper.Contrib. The Table attribute names
 * the table, public properties are matched to columns by name, and id is the key. Flags such as
 * isLocked are stored as Int32 rather than bool.
 */
using Dapper.Contrib.Extensions;
using System;

namespace LanvoBex.TPlus.Entity
{
    [Table("ST_CheckVoucher")]
    public class ST_CheckVoucher
    {
        /// <summary>
        /// Dapper.Contrib treats a Key property as generated by the database, so it leaves this
        /// column out of inserts and returns the new identity instead.
        /// </summary>
        [Dapper.Contrib.Extensions.Key]
        public Int32 id { get; set; }

        public Int32 makerid { get; set; }

        public Int32 iscarriedforwardin { get; set; }

        /// <summary>
        /// createdtime and updated are nullable, but madedate, voucherdate and VoucherDateInStock
        /// are not, so each of those holds default(DateTime) unless it is set.
        /// </summary>
        public DateTime? createdtime { get; set; }

        public DateTime madedate { get; set; }

        public String auditor { get; set; }

        public Int32 TotalBalanceAmount { get; set; }

        public String maker { get; set; }

        public Int32 iscarriedforwardout { get; set; }

        public Int32 PrintCount { get; set; }

        public Int32 isLocked { get; set; }

        public Int32 AccountingPeriod2 { get; set; }

        public Int32 idmarketingOrgan { get; set; }

        public String voucherState { get; set; }

        public DateTime voucherdate { get; set; }

        public Int32 ismodifiedcode { get; set; }

        public String updatedBy { get; set; }

        public Int32 idreceivestyle { get; set; }

        public String code { get; set; }

        public Int32 idvouchertype { get; set; }

        public Int32 AccountingYear2 { get; set; }

        public Int32 IsManualCost { get; set; }

        public DateTime VoucherDateInStock { get; set; }

        public Int32 idwarehouse { get; set; }

        public Int32 iddispatchstyle { get; set; }

        public Int32 IsExtractContainCurrentDay { get; set; }

        public String reviser { get; set; }

        public DateTime? updated { get; set; }

        public Int32 CheckBusiType { get; set; }

        public Int32 iddepartment { get; set; }

    }
}
