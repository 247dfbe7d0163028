/*
 * Shapes sale orders for exchange. SaleOrders bundles a list of SaleOrder headers with one
 * ParamObject of options. Each header carries customer, warehouse, currency and settlement
 * references plus Subscriptions entries, and each SaleOrderDetailsDTO line holds the inventory
 * item, units, quantity, prices, discounts and tax. Sale delivery lines inherit the same line
 * type. DynamicPropertyDTO is a static holder of strings shared by the whole process, not a part
 * of any order.
 */
using System;
using System.Collections.Generic;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// Static class: its properties belong to the type rather than to an instance, so every caller
    /// in the process sees the same values, and a serializer of an order object never picks them
    /// up. When two threads set the same property, the last write wins.
    /// </summary>
    public static class DynamicPropertyDTO
    {
        /// <summary>
        /// The priuserdefnvc and priuserdefdecm groups each run from 1 to 4, and every member is a
        /// string, so any numeric content is kept as unchecked text.
        /// </summary>
        public static String priuserdefnvc1 { get; set; }

        public static String priuserdefnvc2 { get; set; }

        public static String priuserdefnvc3 { get; set; }

        public static String priuserdefnvc4 { get; set; }

        public static String priuserdefdecm1 { get; set; }

        public static String priuserdefdecm2 { get; set; }

        public static String priuserdefdecm3 { get; set; }

        public static String priuserdefdecm4 { get; set; }

        /// <summary>
        /// The pub groups run from 1 to 6, two more slots than the pri groups above.
        /// </summary>
        public static String pubuserdefnvc1 { get; set; }

        public static String pubuserdefnvc2 { get; set; }

        public static String pubuserdefnvc3 { get; set; }

        public static String pubuserdefnvc4 { get; set; }

        public static String pubuserdefnvc5 { get; set; }

        public static String pubuserdefnvc6 { get; set; }

        public static String pubuserdefdecm1 { get; set; }

        public static String pubuserdefdecm2 { get; set; }

        public static String pubuserdefdecm3 { get; set; }

        public static String pubuserdefdecm4 { get; set; }

        public static String pubuserdefdecm5 { get; set; }

        public static String pubuserdefdecm6 { get; set; }

        /// <summary>
        /// freeitem0 through freeitem9 give ten slots, numbered from zero unlike the groups above.
        /// </summary>
        public static String freeitem0 { get; set; }

        public static String freeitem1 { get; set; }

        public static String freeitem2 { get; set; }

        public static String freeitem3 { get; set; }

        public static String freeitem4 { get; set; }

        public static String freeitem5 { get; set; }

        public static String freeitem6 { get; set; }

        public static String freeitem7 { get; set; }

        public static String freeitem8 { get; set; }

        public static String freeitem9 { get; set; }

    }
    #region 销售订单

    /// <summary>
    /// 销售订单
    /// </summary>
    public class SaleOrder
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
        /// 部门
        /// </summary>
        public DepartmentDTO Department { get; set; }
        /// <summary>
        /// 业务员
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
        public decimal? ExchangeRate { get; set; }
        /// <summary>
        /// 发货日期
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        /// <summary>
        /// 合同编号
        /// </summary>
        public String ContractCode { get; set; }
        /// <summary>
        /// 会员信息
        /// </summary>
        public MemberDTO Member { get; set; }
        /// <summary>
        /// 送货地址
        /// </summary>
        public String Address { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public String LinkMan { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public String ContactPhone { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public String Maker { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public String Memo { get; set; }
        /// <summary>
        /// 自动审核
        /// </summary>
        public Boolean IsAutoAudit { get; set; }
        /// <summary>
        /// 单据来源
        /// </summary>
        public String DataSource { get; set; }
        /// <summary>
        /// 定金原币金额
        /// </summary>
        public Decimal? OrigEarnestMoney { get; set; }

        /// <summary>
        /// Reuses the settlement type from SaleDelivery, so each entry carries origAmount,
        /// SettleStyle and BankAccount.
        /// </summary>
        public List<SaleDeliverySettlementDTO> Subscriptions { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        public SettleStyleDTO SettleStyle { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        public BankAccountDTO BankAccount { get; set; }

        /// <summary>
        /// Holds one entry per ordered item; the header holds no line amounts of its own, so
        /// quantities and prices live only on these entries.
        /// </summary>
        public List<SaleOrderDetailsDTO> SaleOrderDetails { get; set; }

    }
    /// <summary>
    /// SaleDeliveryDetailDTO inherits this class unchanged, so adding, renaming or retyping a
    /// member here also changes the shape of sale delivery lines. Quantity, TaxRate and every Orig
    /// figure except OrigPrice are non-nullable decimals. For example, a line built without OrigTax
    /// carries 0 rather than no value, while OrigPrice, DiscountRate and UnitExchangeRate can stay
    /// null.
    /// </summary>
    public class SaleOrderDetailsDTO
    {
        /// <summary>
        /// 仓库
        /// </summary>
        public WarehouseDTO Warehouse { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public ProjectDTO Project { get; set; }
        /// <summary>
        /// 存货编码
        /// </summary>
        public InventoryDTO Inventory { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public String InventoryBarCode { get; set; }
        /// <summary>
        /// 换算单位
        /// </summary>
        public UnitDTO Unit { get; set; }
        /// <summary>
        /// 主计量单位
        /// </summary>
        public UnitDTO Unit2 { get; set; }
        /// <summary>
        /// 换算率
        /// </summary>
        public Decimal? UnitExchangeRate { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public Decimal Quantity { get; set; }
        /// <summary>
        /// 原币含税单价
        /// </summary>
        public Decimal? OrigPrice { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public Decimal? DiscountRate { get; set; }
        /// <summary>
        /// 原币折扣价/原币无税单价
        /// </summary>
        public Decimal OrigDiscountPrice { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        public Decimal TaxRate { get; set; }
        /// <summary>
        /// 原币税单价
        /// </summary>
        public Decimal OrigTaxPrice { get; set; }
        /// <summary>
        /// 原币折扣金额/原币无税金额
        /// </summary>
        public Decimal OrigDiscountAmount { get; set; }
        /// <summary>
        /// 原币税额
        /// </summary>
        public Decimal OrigTax { get; set; }
        /// <summary>
        /// 原币含税金额
        /// </summary>
        public Decimal OrigTaxAmount { get; set; }
        /// <summary>
        /// 原币折扣额
        /// </summary>
        public Decimal OrigDiscount { get; set; }
        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool IsPresent { get; set; }

        /// <summary>
        /// Declared as object, so any value can be assigned, such as the string arrays SaleDelivery
        /// uses on its header. Keys and values are separate members, so nothing here ties a key to
        /// its value by position.
        /// </summary>
        public object DynamicPropertyKeys { get; set; }

        public object DynamicPropertyValues { get; set; }
    }
    /// <summary>
    /// Bundles many sale orders with a single ParamObject, which is shared by every order in dtos
    /// rather than set per order.
    /// </summary>
    public class SaleOrders
    {

        public List<SaleOrder> dtos { get; set; }
        public ParamObject param { get; set; }
    }
    public class ParamObject
    {
        /// <summary>
        /// Both flags are non-nullable, so leaving them unset yields false.
        /// </summary>
        public Boolean isAutoCreateMember { get; set; }
        public Boolean isPromotion { get; set; }
        /// <summary>
        /// unitType is a plain int, and no enum here restricts which values it can hold.
        /// </summary>
        public int unitType { get; set; }
    }
    #endregion
}
