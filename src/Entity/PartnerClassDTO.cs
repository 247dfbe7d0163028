/*
 * Reference to a partner class by code and name, used by Partner.
 */
namespace LanvoBex.TPlus.Entity
{
    public class PartnerClassDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
