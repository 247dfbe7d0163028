/*
 * Models a purchase receipt: header references to the partner, warehouse, department and clerk, an
 * RdStyle kept as a plain string, and RDRecordDetails lines that share their detail type with
 * SaleDispatch.
 */
using System.Collections.Generic;

namespace LanvoBex.TPlus.Entity
{
    public class PurchaseReceive
    {
        public string ExternalCode { get; set; }
        public string Code { get; set; }
        public VoucherTypeDTO VoucherType { get; set; }
        public string VoucherDate { get; set; }
        public BusinessTypeDTO BusiType { get; set; }
        public PartnerDTO Partner { get; set; }
        public string RdStyle { get; set; }
        public WarehouseDTO Warehouse { get; set; }
        public string Memo { get; set; }
        public DepartmentDTO Department { get; set; }
        public PersonDTO Clerk { get; set; }
        public object DynamicPropertyKeys { get; set; }
        public object DynamicPropertyValues { get; set; }
        public List<RDRecordDetailsDTO> RDRecordDetails { get; set; }
    }
}
