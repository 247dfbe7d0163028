/*
 * Maps a detail line of ST_TransVoucher_b for Dapper.Contrib, with one property per column of the
 * same name. It holds quantities, outbound and inbound prices and amounts, batch and location
 * data, ten free items, user-defined pairs, and references to source, sale order and receive
 * vouchers. Of the id references, only idinventory, idbaseunit, idunit and idTransVoucherDTO are
 * non-nullable ints. The rest are int? and stay NULL unless set.
 */
using System;
using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// 库存调拨单详细数据
    /// </summary>
    [Table("ST_TransVoucher_b")]
    public class ST_TransVoucher_b
    {
        /// <summary>
        /// There is no Key attribute here. Dapper.Contrib falls back to the property named id,
        /// ignoring case, so it is still treated as the generated key and left out of inserts.
        /// </summary>
        public int id { get; set; }
        public string code { get; set; }
        public decimal quantity { get; set; }
        public decimal baseQuantity { get; set; }
        /// <summary>
        /// The out side and the in side each have a price and an amount. This class derives neither
        /// from quantity, so whatever values are set are stored as given.
        /// </summary>
        public decimal outPrice { get; set; }
        public decimal outAmount { get; set; }
        public decimal inPrice { get; set; }
        public decimal inAmount { get; set; }
        public decimal balanceAmount { get; set; }
        public int isManualCost { get; set; }
        public string batch { get; set; }
        public string receiveVoucherCode { get; set; }
        public string updatedBy { get; set; }
        public string freeItem0 { get; set; }
        public string freeItem1 { get; set; }
        public string freeItem2 { get; set; }
        public string freeItem3 { get; set; }
        public string freeItem4 { get; set; }
        public string freeItem5 { get; set; }
        public string freeItem6 { get; set; }
        public string freeItem7 { get; set; }
        public string freeItem8 { get; set; }
        public string freeItem9 { get; set; }
        /// <summary>
        /// The detail line has only four numbered pairs of user-defined fields, against six on the
        /// header. pubuserdefdecm4 comes after InvBarCode, but Dapper maps properties by name, so
        /// their order does not matter.
        /// </summary>
        public string priuserdefnvc1 { get; set; }
        public decimal? priuserdefdecm1 { get; set; }
        public string priuserdefnvc2 { get; set; }
        public decimal? priuserdefdecm2 { get; set; }
        public string priuserdefnvc3 { get; set; }
        public decimal? priuserdefdecm3 { get; set; }
        public string priuserdefnvc4 { get; set; }
        public decimal? priuserdefdecm4 { get; set; }
        public string pubuserdefnvc1 { get; set; }
        public decimal? pubuserdefdecm1 { get; set; }
        public string pubuserdefnvc2 { get; set; }
        public decimal? pubuserdefdecm2 { get; set; }
        public string pubuserdefnvc3 { get; set; }
        public decimal? pubuserdefdecm3 { get; set; }
        public string pubuserdefnvc4 { get; set; }
        public string InvBarCode { get; set; }
        public decimal? pubuserdefdecm4 { get; set; }
        public string compositionQuantity { get; set; }
        public decimal? inPrice2 { get; set; }
        public decimal? outPrice2 { get; set; }
        public string SaleOrderCode { get; set; }
        public string SourceVoucherCode { get; set; }
        public string isNoModify { get; set; }
        public string BoxNumber { get; set; }
        public decimal? RetailPrice { get; set; }
        public int idinventory { get; set; }
        public int? idinofinvlocation { get; set; }
        public int? idoutofinvlocation { get; set; }
        public int? idproject { get; set; }
        public int idbaseunit { get; set; }
        public int? idsubunit { get; set; }
        public int idunit { get; set; }
        public int? idunit2 { get; set; }
        public int? SourceVoucherId { get; set; }
        public int? SourceVoucherDetailId { get; set; }
        public int? SaleOrderId { get; set; }
        public int? SaleOrderDetailId { get; set; }
        public int? idsourcevouchertype { get; set; }
        public int? receiveVoucherId { get; set; }
        public int? receiveVoucherDetailId { get; set; }
        /// <summary>
        /// This is a plain int with no attribute. Nothing here enforces that it matches an existing
        /// ST_TransVoucher row.
        /// </summary>
        public int idTransVoucherDTO { get; set; }
        public DateTime? expiryDate { get; set; }
        public DateTime? createdtime { get; set; }
        public DateTime? updated { get; set; }
        public DateTime? ProductionDate { get; set; }
    }
}
