using Dapper.Contrib.Extensions;

namespace LanvoBex.TPlus.Entity
{
    /// <summary>
    /// TPlus用户表
    /// </summary>
    [Table("EAP_User")]
    public class EAP_User
    {
        /// <summary>
        /// Key for Dapper.Contrib; inserts leave it to the database.
        /// </summary>
        [Key]
        public int id { get; set; }
        /// <summary>
        /// 用户账号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否为系统管理员
        /// </summary>
        public bool IsSysadmin { get; set; }
        /// <summary>
        /// 用户简码
        /// </summary>
        public string ShortName { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string Code { get; set; }
    }
}
