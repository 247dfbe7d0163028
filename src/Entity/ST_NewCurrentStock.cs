/*
 * Maps one row of ST_NewCurrentStock for Dapper.Contrib: the on-hand base quantity of one
 * inventory item in one warehouse, with id as the generated key.
 */
using Dapper.Contrib.Extensions;
using System;

namespace LanvoBex.TPlus.Entity
{
    [Table("ST_NewCurrentStock")]
    public class ST_NewCurrentStock
    {
        [Dapper.Contrib.Extensions.Key]
        public Int32 id { get; set; }

        public int idinventory { get; set; }

        public int idwarehouse { get; set; }

        /// <summary>
        /// propertyName is free text that sits beside the integer item and warehouse ids.
        /// </summary>
        public String propertyName { get; set; }

        public decimal baseQuantity { get; set; }

        public Int32 IdMarketingOrgan { get; set; }

        public Int32 idbaseunit { get; set; }

        public DateTime? updated { get; set; }

        public Int32 isCarriedForwardOut { get; set; }

        public Int32 isCarriedForwardIn { get; set; }

    }
}
