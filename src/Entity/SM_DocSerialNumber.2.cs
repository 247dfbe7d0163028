using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// Maps to the SM_DocSerialNumber table. Property names must match its columns, because Dapper
    /// maps by name.
    /// </summary>
    [Table("SM_DocSerialNumber")]
    public class SM_DocSerialNumber
    {
        public string SerialNumberPrefixion { get; set; }

        public int idusedrule { get; set; }

        public int idvouchertype { get; set; }

        public int MaxSerialNumber { get; set; }
    }
}
