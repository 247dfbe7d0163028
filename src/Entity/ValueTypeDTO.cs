/*
 * Reference to a value type by code, used by Inventory.ValueType.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class ValueTypeDTO
    {
        public String Code { get; set; }
    }
}
