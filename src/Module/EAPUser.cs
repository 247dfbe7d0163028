/*
 * Fetches the first EAP_User row whose name equals the given account text, mapped by Dapper.
 * Returns null when no row matches.
 */
using Dapper;
using System.Data.SqlClient;
using LanvoBex.TPlus.Entity;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Module
{
    public class EAPUser
    {
        public static EAP_User GetUser(string conn, string userNum)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            {
                string ssql = "Select * from EAP_User where name=@userNum";
                return connection.QueryFirstOrDefault<EAP_User>(ssql, new { userNum });
            }
        }
    }
}
