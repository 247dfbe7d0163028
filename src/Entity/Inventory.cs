/*
 * Describes one stock item: its identifying text, class and product, a separate unit reference for
 * each use (sale, retail, purchase, stock and manufacture), and flags and costs. The nullable
 * Boolean and Decimal members let a caller tell an unset value from false or zero. IsSingleUnit is
 * a plain bool, so it reads false when left unset.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class Inventory
    {
        public String Code { get; set; }

        public String Name { get; set; }

        public String Shorthand { get; set; }

        public String Specification { get; set; }

        public String DefaultBarCode { get; set; }

        public InventoryClassDTO InventoryClass { get; set; }

        public UnitDTO Unit { get; set; }

        public ProductDTO ProductInfo { get; set; }

        public UnitDTO UnitBySale { get; set; }

        public UnitDTO UnitByRetail { get; set; }

        public UnitDTO UnitByPurchase { get; set; }

        public UnitDTO UnitByStock { get; set; }

        public UnitDTO UnitByManufacture { get; set; }

        public bool IsSingleUnit { get; set; }

        public UnitDTO UnitGroup { get; set; }

        public String UnitType { get; set; }

        public ValueTypeDTO ValueType { get; set; }

        public Boolean? IsPurchase { get; set; }

        public Boolean? IsSale { get; set; }

        public Boolean? IsMadeSelf { get; set; }

        public Boolean? IsMaterial { get; set; }

        public Boolean? IsSuite { get; set; }

        public Boolean? IsLaborCost { get; set; }

        public Decimal? TaxRate { get; set; }

        public Decimal? InvSCost { get; set; }

        public Decimal? LatestCost { get; set; }

        public Decimal? AvagCost { get; set; }

        /// <summary>
        /// Expired is free text, and the unit it is counted in travels separately in ExpiredUnit.
        /// </summary>
        public String Expired { get; set; }

        public UnitDTO ExpiredUnit { get; set; }
        public string SelectFields { get; set; }

    }
}
