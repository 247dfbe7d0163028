/*
 * Generic reply envelope: data carries the payload, msg the message, and result tells success
 * (true) from failure (false).
 */
namespace LanvoBex.TPlus.Models
{
    public class ResultValue
    {
        /// <summary>
        /// Builds a new instance on every read, so no state is shared between callers.
        /// </summary>
        public static ResultValue Current
        {
            get
            {
                return new ResultValue();
            }
        }
        /// <summary>
        /// 返回数据
        /// </summary>
        public object data { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }
        public int msgCode { get; set; }
        /// <summary>
        /// 是否弹出提示，可以不需要，默认false
        /// </summary>
        public bool prompt { get; set; }
        /// <summary>
        /// 判断true成功，false失败
        /// </summary>
        public bool result { get; set; }
    }
}
