/*
 * Reference to a product by code and name, used by Inventory.ProductInfo.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class ProductDTO
    {
        public String Code { get; set; }
        public String Name { get; set; }
    }
}
