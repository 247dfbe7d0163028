/*
 * Describes a business partner: its identity and names, class and price references, links to a
 * settlement partner, a sales department, a salesman and a district, a disabled flag, and
 * balances.
 */
using System;

namespace LanvoBex.TPlus.Entity
{
    public class Partner
    {

        public String ID { get; set; }

        public String Code { get; set; }

        public String Name { get; set; }

        public String Shorthand { get; set; }

        public String PartnerAbbName { get; set; }

        public EnumItemEntityDTO PartnerType { get; set; }

        public PartnerClassDTO PartnerClass { get; set; }

        public PartnerDTO SettlementPartner { get; set; }

        public DepartmentDTO SaleDepartment { get; set; }

        public PersonDTO SaleMan { get; set; }

        public DistrictDTO District { get; set; }

        public EnumItemEntityDTO PriceGrade { get; set; }

        /// <summary>
        /// Plain bool, so a partner reads as enabled when this is left unset.
        /// </summary>
        public Boolean Disabled { get; set; }

        /// <summary>
        /// The balances are nullable whole numbers, so null stays distinct from a zero balance.
        /// </summary>
        public Int32? CreditBalance { get; set; }

        public Int32? ARBalance { get; set; }

        public Int32? AdvRBalance { get; set; }

        public Int32? APBalance { get; set; }

        public Int32? AdvPBalance { get; set; }

        public Decimal? TaxRate { get; set; }
    }
}
