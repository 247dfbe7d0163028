/*
 * Maps one row of ST_TransVoucher for Dapper.Contrib, with each property bound to the column of
 * the same name and ID as the generated key. It only holds data: totals, flags, int references to
 * warehouses, departments and other records, and numbered pairs of user-defined text and decimal
 * fields. Many references and dates are nullable, so a missing value is stored and read as NULL
 * rather than as 0 or DateTime.MinValue.
 */
using System;
using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// 库存调拨单
    /// </summary>
    [Table("ST_TransVoucher")]
    public class ST_TransVoucher
    {
        /// <summary>
        /// Dapper.Contrib leaves ID out of the INSERT, sets it to the generated value, and matches
        /// on it for Update and Delete.
        /// </summary>
        [Key]
        public int ID { get; set; }
        public string code { get; set; }
        public decimal diffAmount { get; set; }
        public string memo { get; set; }
        public decimal totalInAmount { get; set; }
        public decimal totalOutAmount { get; set; }
        public string maker { get; set; }
        public string auditor { get; set; }
        public string reviser { get; set; }
        public int iscarriedforwardout { get; set; }
        public int iscarriedforwardin { get; set; }
        public int ismodifiedcode { get; set; }
        public string docid { get; set; }
        /// <summary>
        /// Here ts is an int, where ST_RDRecord uses a byte array. It is passed as an ordinary
        /// column, and this class makes no concurrency check on it.
        /// </summary>
        public int ts { get; set; }
        public string updatedBy { get; set; }
        /// <summary>
        /// The priuserdef and pubuserdef fields come in numbered pairs of one string and one
        /// nullable decimal, six of each on this header. Any field left unset is written as NULL.
        /// </summary>
        public string priuserdefnvc1 { get; set; }
        public decimal? priuserdefdecm1 { get; set; }
        public string priuserdefnvc2 { get; set; }
        public decimal? priuserdefdecm2 { get; set; }
        public string priuserdefnvc3 { get; set; }
        public decimal? priuserdefdecm3 { get; set; }
        public string priuserdefnvc4 { get; set; }
        public decimal? priuserdefdecm4 { get; set; }
        public string priuserdefnvc5 { get; set; }
        public decimal? priuserdefdecm5 { get; set; }
        public string priuserdefnvc6 { get; set; }
        public decimal? priuserdefdecm6 { get; set; }
        public string pubuserdefnvc1 { get; set; }
        public decimal? pubuserdefdecm1 { get; set; }
        public string pubuserdefnvc2 { get; set; }
        public decimal? pubuserdefdecm2 { get; set; }
        public string pubuserdefnvc3 { get; set; }
        public decimal? pubuserdefdecm3 { get; set; }
        public string pubuserdefnvc4 { get; set; }
        public decimal? pubuserdefdecm4 { get; set; }
        public string pubuserdefnvc5 { get; set; }
        public decimal? pubuserdefdecm5 { get; set; }
        public string pubuserdefnvc6 { get; set; }
        public decimal? pubuserdefdecm6 { get; set; }
        public string SaleOrderCode { get; set; }
        public string SourceVoucherCode { get; set; }
        public decimal? SourceVoucherDate { get; set; }
        public string isNoModify { get; set; }
        public int PrintCount { get; set; }
        public int idbusitype { get; set; }
        public int? iddepartment { get; set; }
        public int IdMarketingOrgan { get; set; }
        public int? idclerk { get; set; }
        public int? idproject { get; set; }
        public int iddispatchstyle { get; set; }
        public int idreceivestyle { get; set; }
        /// <summary>
        /// The inbound and outbound warehouse ids are required ints, so an unset one is written as
        /// 0 rather than NULL.
        /// </summary>
        public int idinwarehouse { get; set; }
        public int idoutwarehouse { get; set; }
        public int? SourceVoucherId { get; set; }
        public int voucherState { get; set; }
        public int makerid { get; set; }
        public int idvouchertype { get; set; }
        public DateTime? voucherdate { get; set; }
        public DateTime? madedate { get; set; }
        public DateTime? auditeddate { get; set; }
        public DateTime? createdtime { get; set; }
        public DateTime? updated { get; set; }
        public int idindepartment { get; set; }
    }
}
