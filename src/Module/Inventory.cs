/*
 * Reads inventory data from AA_Inventory by code. One method returns a typed view; the other
 * returns a raw DataTable.
 */
using Dapper;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using LanvoBex.TPlus.Entity;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Module
{
    public class Inventory
    {
        public static InventoryView GetInventoryView(string conn, string code)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            {
                StringBuilder ssql = new StringBuilder();
                // The unit name comes from a left join, so items without a unit still return a
                // row, with null in name.
                ssql.AppendLine("SELECT t1.id,t1.name as InventoryName,latestCost_Abandon,invSCost,t2.name");
                ssql.AppendLine("FROM dbo.AA_Inventory t1 ");
                ssql.AppendLine("LEFT JOIN dbo.AA_Unit t2 ON t1.idunit = t2.id");
                ssql.AppendLine("WHERE t1.Code =@code");
                // FirstOrDefault yields null when no inventory has this code.
                return connection.Query<InventoryView>(ssql.ToString(), new { code }).FirstOrDefault();
            }
        }
        public static DataTable GetInventoryTable(string ufDataString, int code)
        {
            using (SqlConnection connection = new SqlConnection(ufDataString))
            {
                // The int code is formatted into the SQL text inside quotes. The reader is loaded
                // into a DataTable named "Table" with columns id and latestCost, and that table is
                // empty when nothing matches.
                string ssql = string.Format("SELECT id,latestCost FROM dbo.AA_Inventory WHERE Code ='{0}'", code);
                DataTable dt = new DataTable("Table");
                var objReader = connection.ExecuteReader(ssql);
                dt.Load(objReader);
                return dt;
            }
        }
    }
}
