/*
 * Reference to a warehouse by code, used on headers and order lines.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class WarehouseDTO
    {
        public String Code { get; set; }
    }
}
