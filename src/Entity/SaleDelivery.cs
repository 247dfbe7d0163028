using System;

namespace LanvoBex.TPlus.Entity
{
    #region 销售发货类
    /// <summary>
    /// 销售发货类
    /// </summary>
    public class SaleDelivery
    {
        /// <summary>
        /// 订单日期
        /// </summary>
        public string VoucherDate { get; set; }
        /// <summary>
        /// 整单编号，对方系统订单编码
        /// </summary>
        public string ExternalCode { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public BusinessTypeDTO BusinessType { get; set; }
        /// <summary>
        /// 票种
        /// </summary>
        public InvoiceTypeDTO InvoiceType { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public PartnerDTO Customer { get; set; }
        /// <summary>
        /// 结算客户
        /// </summary>
        public PartnerDTO SettleCustomer { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public WarehouseDTO Warehouse { get; set; }
        /// <summary>
        /// 收发类别
        /// </summary>
        public Rdstyle RdStyle { get; set; }
        /// <summary>
        /// 自动根据库存生成销售出库单
        /// </summary>
        public bool IsAutoGenerateSaleOut { get; set; }
        /// <summary>
        /// 自定义索引属性代码数组
        /// </summary>
        public String[] dynamicPropertyKeys { get; set; }
        /// <summary>
        /// 自定义索引属性值数组
        /// </summary>
        public string[] dynamicPropertyValues { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        public DepartmentDTO Department { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public PersonDTO Clerk { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public ProjectDTO Project { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public CurrencyDTO Currency { get; set; }
        /// <summary>
        /// 汇率
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// 发货日期
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        /// <summary>
        /// 发货方式
        /// </summary>
        public Deliverymode DeliveryMode { get; set; }
        /// <summary>
        /// 回款方式
        /// </summary>
        public ReciveType ReciveType { get; set; }
        /// <summary>
        /// 回款到期日
        /// </summary>
        public DateTime? RecivingMaturity { get; set; }
        /// <summary>
        /// 整单折扣
        /// </summary>
        public decimal? DiscountRate { get; set; }
        /// <summary>
        /// 结算最后发货金额
        /// </summary>
        public Decimal OrigSettleAmount { get; set; }
        /// <summary>
        /// 结算最后折扣金额
        /// </summary>
        public Decimal OrigAllowances { get; set; }
        /// <summary>
        /// 价格跟踪
        /// </summary>
        public bool IsPriceTrace { get; set; }
        /// <summary>
        /// 自动生成销售发票
        /// </summary>
        public bool IsAutoGenerateInvoice { get; set; }
        /// <summary>
        /// 按仓库拆分销售出库单
        /// </summary>
        public bool IsSeparateByWareHouse { get; set; }
        /// <summary>
        /// 会员信息
        /// </summary>
        public MemberDTO Member { get; set; }
        /// <summary>
        /// These delivery contact fields are free-text strings passed through as given, and they
        /// may be null. By contrast, ExchangeRate, OrigSettleAmount, OrigAllowances and the Is*
        /// flags above are non-nullable. With default settings those are always written, as 0 or
        /// false when unset, so a caller cannot leave them out of the payload by not setting them.
        /// </summary>
        public string Address { get; set; }
        public string LinkMan { get; set; }
        public string ContactPhone { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public string Maker { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 资金
        /// </summary>
        public SaleDeliverySettlementDTO[] SaleDeliverySettlements { get; set; }

        /// <summary>
        ///明细
        /// </summary>
        public SaleDeliveryDetailDTO[] SaleDeliveryDetails { get; set; }
    }
    /// <summary>
    /// 明细: the same sales line as a sale order's
    /// </summary>
    public class SaleDeliveryDetailDTO : SaleOrderDetailsDTO { }
    /// <summary>
    /// 资金
    /// </summary>
    public class SaleDeliverySettlementDTO
    {
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal origAmount { get; set; }
        /// <summary>
        /// 结算方式
        /// </summary>
        public SettleStyleDTO SettleStyle { get; set; }
        /// <summary>
        /// 现金银行账号
        /// </summary>
        public BankAccountDTO BankAccount { get; set; }
    }
    #endregion
    #region 库存明细

    /// <summary>
    /// Wrapper whose only content is the inventoryLocations array. The lowercase name is written
    /// exactly as the JSON key on output. Newtonsoft.Json also matches it case-insensitively when
    /// reading.
    /// </summary>
    public class InventoryLocationDTO
    {
        /// <summary>
        /// Null when the key is absent from the JSON. Empty when the array is present but has no
        /// entries.
        /// </summary>
        public InventoryLocation[] inventoryLocations { get; set; }
    }
    /// <summary>
    /// One stock figure per location. Quantity is nullable, so a missing value stays null rather
    /// than 0.
    /// </summary>
    public class InventoryLocation
    {
        /// <summary>
        /// 数量
        /// </summary>
        public Decimal? Quantity { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public String Code { get; set; }
    }
    #endregion
    #region 发票明细
    /// <summary>
    /// Line type shared by PurchaseReceive and SaleDispatch, so a change here alters both payloads.
    /// Quantity and IsPresent are non-nullable and always sent. Every price, amount and tax field
    /// is nullable and stays null when unset. Fields that differ only by an Orig prefix, such as
    /// OrigTax and Tax, are separate JSON keys. Nothing in this type keeps related fields
    /// consistent, so the caller sets each one. For example, an OrigAmount of 100 with an OrigTax
    /// of 13 goes with an OrigTaxAmount of 113. DynamicPropertyKeys and DynamicPropertyValues are
    /// object-typed, so any serializable value can be assigned, such as a string array.
    /// </summary>
    public class RDRecordDetailsDTO
    {
        /// <summary>
        /// Line Code is a separate string from Inventory.Code and is null when not set.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 存货编码
        /// </summary>
        public InventoryDTO Inventory { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public ProjectDTO Project { get; set; }
        /// <summary>
        /// 有效期至
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// 生产批号
        /// </summary>
        public string Batch { get; set; }
        /// <summary>
        /// 主数量
        /// </summary>
        public Decimal Quantity { get; set; }
        /// <summary>
        /// 报检数量
        /// </summary>
        public Decimal? ArrivalQuantity { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? OrigAmount { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public Decimal? OrigPrice { get; set; }
        /// <summary>
        /// 含税单价
        /// </summary>
        public Decimal? OrigTaxPrice { get; set; }
        /// <summary>
        /// 价税合计
        /// </summary>
        public Decimal? OrigTaxAmount { get; set; }
        /// <summary>
        /// 税额
        /// </summary>
        public Decimal? OrigTax { get; set; }
        /// <summary>
        /// 税价合计
        /// </summary>
        public Decimal? taxAmount { get; set; }
        /// <summary>
        /// 税单价
        /// </summary>
        public Decimal? taxPrice { get; set; }
        /// <summary>
        /// 税额
        /// </summary>
        public Decimal? Tax { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        public Decimal? TaxRate { get; set; }
        /// <summary>
        /// 基本单位数量
        /// </summary>
        public Decimal? BaseQuantity { get; set; }
        /// <summary>
        /// 主本位币金额
        /// </summary>
        public Decimal? Amount { get; set; }
        /// <summary>
        /// 主本位币单价
        /// </summary>
        public Decimal? Price { get; set; }
        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool IsPresent { get; set; }
        /// <summary>
        /// 辅计数量
        /// </summary>
        public decimal? SubQuantity { get; set; }
        /// <summary>
        /// 自定义索引属性代码数组
        /// </summary>
        public Object DynamicPropertyKeys { get; set; }
        /// <summary>
        /// 自定义索引属性值数组
        /// </summary>
        public Object DynamicPropertyValues { get; set; }
        /// <summary>
        /// 无税单价
        /// </summary>
        public Decimal? SalePrice { get; set; }
        /// <summary>
        /// 基本单位单价
        /// </summary>
        public Decimal? BasePrice { get; set; }
        /// <summary>
        /// 原币无税单价
        /// </summary>
        public Decimal? OrigSalePrice { get; set; }
        /// <summary>
        /// 无税金额
        /// </summary>
        public Decimal? SaleAmount { get; set; }
        /// <summary>
        /// 原币含税单价
        /// </summary>
        public Decimal? OrigTaxSalePrice { get; set; }
        /// <summary>
        /// 原币含税金额
        /// </summary>
        public Decimal? OrigTaxSaleAmount { get; set; }
        /// <summary>
        /// 无税单价
        /// </summary>
        public Decimal? TaxSalePrice { get; set; }
        /// <summary>
        /// 无税金额
        /// </summary>
        public Decimal? TaxSaleAmount { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        public Decimal? TxtRate { get; set; }

        /// <summary>
        /// 收货调整量
        /// </summary>
        public decimal? receiveAdjust { get; set; }
        /// <summary>
        /// 发货调整量
        /// </summary>
        public decimal? dispatchAdjust { get; set; }

    }
    #endregion
}
