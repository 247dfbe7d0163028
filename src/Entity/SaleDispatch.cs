using System;
using System.Collections.Generic;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// Sales dispatch document. Its lines use RDRecordDetailsDTO, which is shared with
    /// PurchaseReceive. RdStyle is a plain string, not an Rdstyle object. VoucherDate is a string
    /// in whatever format the caller writes. SourceVoucherCode holds a sales order code as a plain
    /// string, so nothing here checks that it matches a SaleOrder.
    /// </summary>
    public class SaleDispatch
    {
        /// <summary>
        /// 整单编号，对方系统订单编码
        /// </summary>
        public string ExternalCode { get; set; }
        /// <summary>
        /// 单据编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public PartnerDTO Partner { get; set; }
        /// <summary>
        /// 结算客户
        /// </summary>
        public PartnerDTO Customer { get; set; }
        /// <summary>
        /// 单据类别
        /// </summary>
        public VoucherTypeDTO VoucherType { get; set; }
        /// <summary>
        /// 订单日期
        /// </summary>
        public string VoucherDate { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public BusinessTypeDTO BusiType { get; set; }
        /// <summary>
        /// 收发类别
        /// </summary>
        public string RdStyle { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public WarehouseDTO Warehouse { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        public DepartmentDTO Department { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public PersonDTO Clerk { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 自定义索引属性代码数组
        /// </summary>
        public Object DynamicPropertyKeys { get; set; }
        /// <summary>
        /// 自定义索引属性值数组
        /// </summary>
        public Object DynamicPropertyValues { get; set; }
        /// <summary>
        /// 发票明细
        /// </summary>
        public List<RDRecordDetailsDTO> RDRecordDetails { get; set; }
        /// <summary>
        /// 来源销售订单编码
        /// </summary>
        public string SourceVoucherCode { get; set; }
    }
}
