/*
 * Reference to a person by code and name, used for a clerk or a salesman.
 */
namespace LanvoBex.TPlus.Entity
{
    public class PersonDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
