using System.Collections.Generic;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// Voucher header. Its field names follow the API's JSON keys, so renaming a property changes
    /// what is posted.
    /// </summary>
    public class Batch
    {
        /// <summary>
        /// 凭证编码
        /// </summary>
        public string ExternalCode { get; set; }
        /// <summary>
        /// 凭证字
        /// </summary>
        public DocTypeDTO DocType { get; set; }
        /// <summary>
        /// 附件张数
        /// </summary>
        public string AttachedVoucherNum { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 凭证日期
        /// </summary>
        public string VoucherDate { get; set; }
        /// <summary>
        /// 分录
        /// </summary>
        public List<Entrys> Entrys { get; set; }
    }
     
    /// <summary>
    /// Amounts are strings, so whatever text is set is sent as is, with no numeric formatting
    /// applied here.
    /// </summary>
    public class Entrys
    {
        /// <summary>
        /// 摘要，适用于总账
        /// </summary>
        public string Summary { get; set; }
        /// <summary>
        /// 科目
        /// </summary>
        public AccountDTO Account { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public CurrencyDTO Currency { get; set; }
        /// <summary>
        /// 贷方金额
        /// </summary>
        public string AmountCr { get; set; }
        /// <summary>
        /// 借方金额
        /// </summary>
        public string AmountDr { get; set; }
        /// <summary>
        /// 辅助核算
        /// </summary>
        public List<AuxInfos> AuxInfos { get; set; }
    }
    /// <summary>
    /// Optional auxiliary accounts for one entry. Properties left null still serialize as null
    /// unless the serializer is told to skip them.
    /// </summary>
    public class AuxInfos
    {
        /// <summary>
        /// 票据编号，适用于银行日记账
        /// </summary>
        public CurrencyDTO Clerk { get; set; }
        /// <summary>
        /// 辅助账类型：结算方式，适用于现金、银行存款、客户往来、供应商往来科目，具体对应关系参照报表末尾附录
        /// </summary>
        public SettleStyleDTO SettleStyle { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        public BankAccountDTO BankAccount { get; set; }
        /// <summary>
        /// 辅助账类型：存货档案，适用于应收账款系统明细账、总账，库存数量金额账、进销存总账，往来明细表，销售毛利表等
        /// </summary>
        public InventoryDTO AuxAccInventory { get; set; }
        /// <summary>
        /// 辅助账类型：部门档案，适用于应收账款系统明细账、往来明细表，库存收发存汇总表，销售毛利表等
        /// </summary>
        public ParentDTO AuxAccDepartment { get; set; }
        /// <summary>
        /// 项目档案，适用于项目档案包含的所有报表、期末自动转账功能及生成凭证功能
        /// </summary>
        public ProjectDTO AuxAccProject { get; set; }
        /// <summary>
        /// 辅助账类型：人员档案，适用于系统所用报表，影响最广
        /// </summary>
        public PersonDTO AuxAccPerson { get; set; }
        /// <summary>
        /// 辅助账类型：客商档案，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public PartnerDTO AuxAccCustomer { get; set; }
        /// <summary>
        /// 辅助账类型：业代，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc1 { get; set; }
        /// <summary>
        /// 辅助账类型：渠道，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc2 { get; set; }
        /// <summary>
        /// 辅助账类型：发货地区，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc3 { get; set; }
        /// <summary>
        /// 辅助账类型：订单类型，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc4 { get; set; }
        /// <summary>
        /// 辅助账类型：收费方式，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc5 { get; set; }
        /// <summary>
        /// ExAuxAcc6 and ExAuxAcc10 only carry a Code, as the others do.
        /// </summary>
        public CurrencyDTO ExAuxAcc6 { get; set; }
        /// <summary>
        /// 辅助账类型：发货类型，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc7 { get; set; }
        /// <summary>
        /// 辅助账类型：摆位标识，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc8 { get; set; }
        /// <summary>
        /// 辅助账类型：所属部门，适用于应收账款系统明细账，往来明细表等
        /// </summary>
        public CurrencyDTO ExAuxAcc9 { get; set; }
        public CurrencyDTO ExAuxAcc10 { get; set; }
    }
    /// <summary>
    /// These reference types carry only a code, or for BankAccountDTO a code and name; the system
    /// resolves the full record.
    /// </summary>
    public class AccountDTO
    {
        public string Code { get; set; }
    }
    public class BankAccountDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
    public class BusinessTypeDTO
    {
        public string Code { get; set; }
    }
    public class CurrencyDTO
    {
        public string Code { get; set; }
    }
}
