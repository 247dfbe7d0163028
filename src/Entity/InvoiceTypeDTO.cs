/*
 * Reference to an invoice type by code, used on order and delivery headers.
 */
namespace LanvoBex.TPlus.Entity
{
    public class InvoiceTypeDTO
    {
        public string Code { get; set; }
    }
}
