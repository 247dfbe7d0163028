/*
 * Reference to a document type by its code and its name.
 */
namespace LanvoBex.TPlus.Entity
{
    public class DocTypeDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
