/*
 * Looks up a unit id by exact name. QuerySingle throws unless exactly one AA_Unit row matches, so
 * a missing or duplicated name raises an exception.
 */
using Dapper;
using System.Data.SqlClient;

namespace LanvoBex.TPlus.Module
{
    public class AAUnit
    {
        public static int GetUnitId(string conn, string name)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            {
                string ssql = "SELECT id FROM dbo.AA_Unit WHERE name = @name";
                return connection.QuerySingle<int>(ssql, new { name });
            }
        }
    }
}
