/*
 * Plain holder of three string properties, with no behaviour.
 */
namespace LanvoBex.TPlus.Models
{
    public class DBZtinfoView
    {
        public string UserNum { get; set; }
        public string UfDataString { get; set; }
        public string UfDataSystem { get; set; }
    }
}
