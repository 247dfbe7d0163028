/*
 * Reference to a partner by code and name, used on vouchers and partners.
 */
namespace LanvoBex.TPlus.Entity
{
    public class PartnerDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
