/*
 * Reference to a voucher type by code, used on receipts, dispatches and write-off details.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class VoucherTypeDTO
    {
        public String Code { get; set; }
    }
}
