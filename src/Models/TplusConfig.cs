namespace LanvoBex.TPlus.Models
{
    /// <summary>
    /// iType 1 selects the version 1 login. Any other value is used as version 2, and a failed
    /// version 2 login may set it to 1.
    /// </summary>
    public class TplusConfig
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public int AccountNum { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerUrl { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public int iType { get; set; }
    }
}
