namespace LanvoBex.TPlus.Models
{
    /// <summary>
    /// Read from ST_SummaryBook. Only the final amount and quantity are queried.
    /// </summary>
    public class SummaryBookView
    {
        /// <summary>
        /// 结存金额
        /// </summary>
        public decimal FinalAmount { get; set; }
        /// <summary>
        /// 结存数量
        /// </summary>
        public decimal FinalQuantity { get; set; }
        /// <summary>
        /// 期初结存数量
        /// </summary>
        public decimal BeginQuantity { get; set; }
    }
}
