using System.ComponentModel.DataAnnotations;

namespace LanvoBex.TPlus.Entity
{
    public class EAP_User
    {
        /// <summary>
        /// The DataAnnotations Key attribute marks id as the identifier.
        /// </summary>
        [Key]
        public int id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
