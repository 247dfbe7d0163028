/*
 * Reference to an inventory class by code and name, used by Inventory.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class InventoryClassDTO
    {
        public String Code { get; set; }

        public String Name { get; set; }
    }
}
