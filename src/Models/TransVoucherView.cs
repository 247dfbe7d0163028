using System;

namespace LanvoBex.TPlus.Models
{
    /// <summary>
    /// One stock-transfer line. TransVoucher fills only the names, codes, unit text, quantity and
    /// date; the id fields are left for the caller.
    /// </summary>
    public class TransVoucherView
    {
        /// <summary>
        /// 产生日期
        /// </summary>
        public DateTime voucherdate { get; set; }
        public int idinwarehouse { get; set; }
        /// <summary>
        /// 调入仓库
        /// </summary>
        public string inwarehouse { get; set; }
        /// <summary>
        /// 调出仓库
        /// </summary>
        public int idoutwarehouse { get; set; }
        /// <summary>
        /// 调出仓库
        /// </summary>
        public string outwarehouse { get; set; }
        public int idinventory { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string inventoryCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string inventoryName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string compositionQuantity { get; set; }
        /// <summary>
        /// 平均成本
        /// </summary>
        public decimal latestCost { get; set; }
        public string Codeoutwarehouse { get; set; }
        public string Codeinwarehouse { get; set; }
        /// <summary>
        /// 调入门店编码
        /// </summary>
        public string indepartmentCode { get; set; }
        /// <summary>
        /// Typed as string, unlike the int warehouse ids.
        /// </summary>
        public string idindepartment { get; set; }
        /// <summary>
        /// 调出门店编码
        /// </summary>
        public string iddepartmentCode { get; set; }
        public string iddepartment { get; set; }
    }
}
