/*
 * Maps rows of the SM_DocSerialNumber table for Dapper.Contrib, with IdSM_DocSerialNumber marked
 * as the key. SMDocSerial.GetMaxSerialNumber fills it by matching SerialNumberPrefixion and
 * idvouchertype. The nullable int and decimal properties take NULL columns as null rather than
 * failing the mapping.
 */
using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    [Table("SM_DocSerialNumber")]
    public partial class SM_DocSerialNumber
    {
        [Key]
        public int IdSM_DocSerialNumber { get; set; }
        public int? iMinLength { get; set; }
        public int? iMaxLength { get; set; }
        public string SerialNumberMinWidth { get; set; }
        public string SerialNumberMaxWidth { get; set; }
        public string IndiSerialNumMaxWidth { get; set; }
        public int? iVoucherType { get; set; }
        public string SerianNumNo { get; set; }
        public string MaxLenSerianNum { get; set; }
        public string iMaxWidthIndiSerialNum { get; set; }
        public string MacAddress { get; set; }
        public string InstanceCode { get; set; }
        public decimal? ts { get; set; }
        public string SerialNumberPrefixion { get; set; }
        public int? SerianNumberNo { get; set; }
        public int? idvouchertype { get; set; }
        public string IndividualSerialNumber { get; set; }
    }
}
