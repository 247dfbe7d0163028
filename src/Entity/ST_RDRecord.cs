/*
 * Maps one row of the ST_RDRecord table for Dapper.Contrib. The Table attribute names the table,
 * and each public property is read from and written to the column of the same name. The class only
 * holds data; callers fill or read it and pass it to Dapper.Contrib's Get, Insert or Update.
 */
using System;
using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// 一个出入库记录表
    /// </summary>
    [Table("ST_RDRecord")]
    public class ST_RDRecord
    {
        /// <summary>
        /// Key marks Id as a database-generated identity. Dapper.Contrib leaves it out of the
        /// INSERT, sets it from the new row, and matches on it for Update and Delete.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public int idrdstyle { get; set; }
        public int VoucherPeriod { get; set; }
        public int isMergedFlow { get; set; }
        public string PurchaseOrderCode { get; set; }
        public int iscarriedforwardin { get; set; }
        public decimal amount { get; set; }
        /// <summary>
        /// These two dates are nullable, so a NULL column reads back as null. The non-nullable
        /// madedate and voucherdate below are written as DateTime.MinValue if left unset.
        /// </summary>
        public DateTime? createdtime { get; set; }
        public DateTime madedate { get; set; }
        public int makerid { get; set; }
        public string maker { get; set; }
        public int rdDirectionFlag { get; set; }
        public int iscarriedforwardout { get; set; }
        public int isCostAccount { get; set; }
        public int idsourcevouchertype { get; set; }
        public string sourceVoucherCode { get; set; }
        public int VoucherYear { get; set; }
        public int PrintCount { get; set; }
        public int sourceVoucherId { get; set; }
        public int accountingperiod { get; set; }
        public int accountingyear { get; set; }
        public int idbusitype { get; set; }
        public int IdMarketingOrgan { get; set; }
        public string voucherState { get; set; }
        public DateTime voucherdate { get; set; }
        public int ismodifiedcode { get; set; }
        public string updatedBy { get; set; }
        public string memo { get; set; }
        public int isAutoGenerate { get; set; }
        public string code { get; set; }
        public string ManufactureOrderCode { get; set; }
        public int idwarehouse { get; set; }
        public System.DateTime updated { get; set; }
        public int idvouchertype { get; set; }
        public string exchangeRate { get; set; }
        public string isNoModify { get; set; }
        public int IsCostAccounted { get; set; }
        public string TotalTaxAmount { get; set; }
        public int printTime { get; set; }
        public DateTime? AccountTime { get; set; }
        /// <summary>
        /// Carried as raw bytes; nothing in this class compares or interprets them.
        /// </summary>
        public byte[] ts { get; set; }
    }
}
