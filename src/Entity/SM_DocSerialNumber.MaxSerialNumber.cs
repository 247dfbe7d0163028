/*
 * Partial class that adds idusedrule and MaxSerialNumber as plain integers.
 */
namespace LanvoBex.TPlus.Entity
{
    public partial class SM_DocSerialNumber
    {
        public int idusedrule { get; set; }

        public int MaxSerialNumber { get; set; }
    }
}
