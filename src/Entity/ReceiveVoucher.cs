using System;
using System.Collections.Generic;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// Receipt voucher. It holds a header, settlement lines in ArapMultiSettleDetails and write-off
    /// lines in Details.
    /// </summary>
    public class ReceiveVoucher
    {
        /// <summary>
        /// 整单编号，对方系统单据编码
        /// </summary>
        public string ExternalCode { get; set; }
        /// <summary>
        /// 单据时间
        /// </summary>
        public string VoucherDate { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public BusinessTypeDTO BusiType { get; set; }
        /// <summary>
        /// 合作伙伴
        /// </summary>
        public ParentDTO Partner { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public PersonDTO Person { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        public DepartmentDTO Department { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public CurrencyDTO Currency { get; set; }
        /// <summary>
        /// 汇率
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Non-nullable, so it is always sent and is false when not set.
        /// </summary>
        public bool IsReceiveFlag { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// With default serializer settings, a null list is written as null and an empty list as
        /// [].
        /// </summary>
        public List<ArapMultiSett> ArapMultiSettleDetails { get; set; }
    
        public List<Detail> Details { get; set; }
    }
    /// <summary>
    /// OrigAmount is non-nullable, so an unset line amount is sent as 0.
    /// </summary>
    public class ArapMultiSett
    {
        /// <summary>
        /// 结算方式
        /// </summary>
        public SettleStyleDTO SettleStyle { get; set; }
        /// <summary>
        /// 结算银行
        /// </summary>
        public DataCode BankAccount { get; set; }
        /// <summary>
        /// 结算金额
        /// </summary>
        public Decimal OrigAmount { get; set; }
    }
    /// <summary>
    /// 核销信息
    /// </summary>
    public class Detail
    {
        /// <summary>
        /// 核销单据编码（如果是期初余额调整单传期初余额调整单编码（作废的）
        /// </summary>
        public string VoucherCode { get; set; }
        /// <summary>
        /// 单据代码
        /// </summary>
        public VoucherTypeDTO VoucherType { get; set; }
    }
    /// <summary>
    /// Bank account reference carrying both Code and Name.
    /// </summary>
    public class DataCode
    {
        /// <summary>
        /// 结算银行
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
