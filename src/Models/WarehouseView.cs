namespace LanvoBex.TPlus.Models
{
    public class WarehouseView
    {
        public int id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
