/*
 * Maps a detail row of ST_RDRecord_b for Dapper.Contrib, with one property per column of the same
 * name and id as the generated key. The quantities, prices and amounts used in arithmetic are
 * decimal, while several quantity and amount columns are strings and pass through as text. No
 * attribute ties this class to ST_RDRecord, so any link to a header row is a plain int column such
 * as idRDRecordDTO.
 */
using System;
using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// 出入库记录详细信息表
    /// </summary>
    [Table("ST_RDRecord_b")]
    public class ST_RDRecord_b
    {
        /// <summary>
        /// Lowercase id still works as the Key. Dapper.Contrib omits it from inserts and writes the
        /// generated value back onto the object.
        /// </summary>
        [Key]
        public int id { get; set; }
        public int isCostAccounted { get; set; }
        public System.DateTime updated { get; set; }
        public string CumulativeExpenseQuantity2 { get; set; }
        public string CurrentSettleManuAmount { get; set; }
        public string CumulativeExpenseSubQuantity { get; set; }
        public string estimatedPrice { get; set; }
        public decimal quantity { get; set; }
        public int idsourcevouchertype { get; set; }
        public int isManualCost { get; set; }
        public int sourceVoucherId { get; set; }
        public int taxFlag { get; set; }
        public int SourceVoucherDetailIdByMergedFlow { get; set; }
        public string updatedBy { get; set; }
        public int idRDRecordDTO { get; set; }
        public int SourceVoucherIdByMergedFlow { get; set; }
        public decimal baseQuantity { get; set; }
        public int idsourceVoucherTypeByMergedFlow { get; set; }
        public int idinventory { get; set; }
        public string code { get; set; }
        public System.DateTime createdtime { get; set; }
        public int idunit { get; set; }
        public string isNoModify { get; set; }
        public int isPresent { get; set; }
        public int idbusiTypeByMergedFlow { get; set; }
        public int IsModifiedPrice { get; set; }
        public string SourceVoucherCodeByMergedFlow { get; set; }
        public string saleOrderCode { get; set; }
        public int idbaseunit { get; set; }
        public int sourceVoucherDetailId { get; set; }
        public int IsPromotionPresent { get; set; }
        public int idwarehouse { get; set; }
        public string compositionQuantity { get; set; }
        public string inventoryLocation { get; set; }
        public decimal amount { get; set; }
        public decimal basePrice { get; set; }
        public string sourceVoucherCode { get; set; }
        public decimal price { get; set; }
        public byte[] ts { get; set; }
        /// <summary>
        /// With an internal setter, only code in this assembly can assign these two flags. Other
        /// assemblies can only read them.
        /// </summary>
        public int isNewMaterialFeed { get; internal set; }
        public int isAdjustQuantityFeed { get; internal set; }
    }
}
