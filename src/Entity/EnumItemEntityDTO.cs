/*
 * Code-and-name pair that Partner uses for its type and price grade.
 */
namespace LanvoBex.TPlus.Entity
{
    public class EnumItemEntityDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
