/*
 * Models a purchase order with its lines. Header fields name the partner, warehouse, department,
 * invoice type and business type through code-based references. VoucherDetails carries one entry
 * per inventory item, with its unit, quantity, prices, tax and batch. The header and each line
 * also carry a loose pair of dynamic property keys and values.
 */
using System;
using System.Collections.Generic;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// 采购订单
    /// </summary>
    public class PurchaseOrder
    {
        public string ExternalCode { get; set; }
        public string Code { get; set; }
        public String VoucherDate { get; set; }
        public InvoiceTypeDTO InvoiceType { get; set; }
        public BusinessTypeDTO BusinessType { get; set; }
        public string Address { get; set; }
        public string LinkMan { get; set; }
        public string ContactPhone { get; set; }
        public PartnerDTO Partner { get; set; }
        public WarehouseDTO Warehouse { get; set; }
        public string Memo { get; set; }
        public DepartmentDTO Department { get; set; }
        /// <summary>
        /// Clerk is a plain string here, whereas PurchaseReceive and the sale vouchers use a
        /// PersonDTO.
        /// </summary>
        public string Clerk { get; set; }
        /// <summary>
        /// Declared as object, so any value can be assigned, for example the string arrays that
        /// SaleDelivery uses for the same pair.
        /// </summary>
        public object DynamicPropertyKeys { get; set; }
        public object DynamicPropertyValues { get; set; }
        public List<VoucherDetailsDTO> VoucherDetails { get; set; }
    }
    public class VoucherDetailsDTO
    {
        public InventoryDTO Inventory { get; set; }
        public UnitDTO Unit { get; set; }
        public Decimal? Quantity { get; set; }
        public Decimal? DiscountRate { get; set; }
        public Decimal? TaxRate { get; set; }
        public Decimal? TaxPrice { get; set; }
        public Decimal? OrigTaxAmount { get; set; }
        public ProjectDTO Project { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string Batch { get; set; }
        /// <summary>
        /// BaseQuantity and SubQuantity are strings while Quantity is a decimal, so no numeric
        /// check applies to them here.
        /// </summary>
        public string BaseQuantity { get; set; }
        public Decimal? Amount { get; set; }
        public Decimal? Price { get; set; }
        public String SubQuantity { get; set; }
      public object DynamicPropertyKeys { get; set; }
        public object DynamicPropertyValues { get; set; }
    }
}
