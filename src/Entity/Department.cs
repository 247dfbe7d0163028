/*
 * Describes a department by code and name, and links it to a parent and a director through two
 * small reference types that each hold only a code and a name.
 */
namespace LanvoBex.TPlus.Entity
{
    public class Department
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public ParentDTO Parent { get; set; }
        public DirectorDTO Director { get; set; }
    }
    public class ParentDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }

    }
    public class DirectorDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
