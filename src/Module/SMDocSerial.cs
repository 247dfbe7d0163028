using Dapper;
using System.Data.SqlClient;
using LanvoBex.TPlus.Entity;

namespace LanvoBex.TPlus.Module
{
    /// <summary>
    /// Returns the first SM_DocSerialNumber row with the given prefix and voucher type id. The
    /// query has no ORDER BY, so the database decides which row comes back when several match; null
    /// when none match.
    /// </summary>
    public class SMDocSerial
    {
        public static SM_DocSerialNumber GetMaxSerialNumber(string conn, string Serial, int idvouchertype)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            {
                string ssql = "select * from  SM_DocSerialNumber where SerialNumberPrefixion= @Serial and idvouchertype=@idvouchertype";
                return connection.QueryFirstOrDefault<SM_DocSerialNumber>(ssql, new { Serial, idvouchertype });
            }
        }
    }
}
