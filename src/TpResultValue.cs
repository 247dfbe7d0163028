/*
 * Classifies a raw API response as success with three text heuristics; result is always returned
 * empty.
 */
using System;
using System.Text.RegularExpressions;

namespace LanvoBex.TPlus
{
    public class TpResultValue
    {
        public static bool Success(string resultJson, out string result)
        {
            result = String.Empty;
            //没有任何返回
            if (resultJson == "null")
            {
                return true;
            }
            //只有一个返回字段
            if (Regex.Matches(resultJson, "\"").Count == 2)
            {
                return true;
            }
            //返回时间截时
            if (Regex.Matches(resultJson, "Ts").Count == 1)
            {
                return true;
            }
            result = "";
            return false;
        }
    }
}
