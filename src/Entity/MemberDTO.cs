/*
 * Describes a member by a type reference and contact fields that are all kept as strings.
 */
namespace LanvoBex.TPlus.Entity
{
    public class MemberDTO
    {
        public MemberType MemberType { get; set; }
        public string CardCode { get; set; }
        public string Name { get; set; }
        public string Mobilephone { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Birth date is a string, so nothing here parses it or checks its format.
        /// </summary>
        public string BirthDate { get; set; }
        public string Email { get; set; }
        public string QQ { get; set; }
    }
    public class MemberType
    {
        public string Code { get; set; }
    }
}
