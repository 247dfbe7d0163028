/*
 * Maps one line row of ST_CheckVoucher_b for Dapper.Contrib, matching properties to columns by
 * name, with id as the generated key. Each line pairs counted figures with in-stock figures, along
 * with their base-unit counterparts and balance amounts.
 */
using Dapper.Contrib.Extensions;
using System;

namespace LanvoBex.TPlus.Entity
{
    [Table("ST_CheckVoucher_b")]
    public class ST_CheckVoucher_b
    {
        [Dapper.Contrib.Extensions.Key]
        public Int32 id { get; set; }

        /// <summary>
        /// Both timestamps here are non-nullable, unlike the header's, so an unset one holds
        /// default(DateTime).
        /// </summary>
        public DateTime createdtime { get; set; }

        public Decimal amountInStock { get; set; }

        public decimal baseQuantityInStock { get; set; }

        public decimal amount { get; set; }

        public decimal quantityInStock { get; set; }

        public Int32 idunit { get; set; }

        public decimal baseQuantity { get; set; }

        public Decimal balanceAmount { get; set; }

        /// <summary>
        /// The composition quantities are kept as text beside the numeric quantities.
        /// </summary>
        public String CompositionQuantity { get; set; }

        public decimal price { get; set; }

        public Int32 idCheckVoucherDTO { get; set; }

        public decimal baseBalanceQuantity { get; set; }

        public decimal balanceQuantity { get; set; }

        public String CompositionQuantityInStock { get; set; }

        public decimal quantity { get; set; }

        public String updatedBy { get; set; }

        public int idinventory { get; set; }

        public Int32 idbaseunit { get; set; }

        public String code { get; set; }

        public DateTime updated { get; set; }

    }
}
