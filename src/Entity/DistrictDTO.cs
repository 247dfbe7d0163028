/*
 * Reference to a district by code and name, held by Partner.District.
 */
namespace LanvoBex.TPlus.Entity
{
   public class DistrictDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
