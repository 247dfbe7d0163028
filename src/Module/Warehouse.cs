/*
 * Small lookups for AA_Warehouse and AA_Department, by code or by name. The view-returning methods
 * give null when nothing matches. The int-returning methods use ExecuteScalar, which yields 0 when
 * no row matches and the first row's id when several do, so callers cannot tell "missing" apart
 * from an id of 0.
 */
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Module
{
    public class Warehouse
    {
        public static WarehouseView GetWarehouse(string conn, string inwarehouse)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            {
                string ssql = "SELECT id,code,name FROM dbo.AA_Warehouse WHERE code =@inwarehouse";
                // Matches on code only; FirstOrDefault returns null for an unknown code.
                return connection.Query<WarehouseView>(ssql, new { inwarehouse }).FirstOrDefault();
            }
        }
        public static int GetWarehouseId(string ufDataString, string name)
        {
            using (SqlConnection connection = new SqlConnection(ufDataString))
            {
                string ssql = "SELECT id FROM dbo.AA_Warehouse WHERE name =@name";
                // Name match is exact; duplicate warehouse names resolve to whichever row the
                // database returns first.
                return connection.ExecuteScalar<int>(ssql, new { name });
            }
        }
        public static int GetIdWarehouseCode(string ufDataString, string Code)
        {
            using (SqlConnection connection = new SqlConnection(ufDataString))
            {
                string ssql = "SELECT id FROM dbo.AA_Warehouse WHERE code =@Code";
                return connection.ExecuteScalar<int>(ssql, new { Code });
            }
        }

        /// <summary>
        /// Despite the WarehouseView return type, this reads AA_Department and reuses the same
        /// id/code/name shape.
        /// </summary>
        public static WarehouseView DepartmentCode(string conn, string inwarehouse)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            {
                string ssql = "SELECT id,code,name FROM dbo.AA_Department WHERE code =@inwarehouse";
                return connection.Query<WarehouseView>(ssql, new { inwarehouse }).FirstOrDefault();
            }
        }
        /// <summary>
        /// Department id by code; 0 when the code is unknown.
        /// </summary>
        public static int GetDepartmentCode(string ufDataString, string Code)
        {
            using (SqlConnection connection = new SqlConnection(ufDataString))
            {
                string ssql = "SELECT id FROM dbo.AA_Department WHERE code =@Code";
                return connection.ExecuteScalar<int>(ssql, new { Code });
            }
        }
        /// <summary>
        /// Department id by exact name; 0 when no department has that name.
        /// </summary>
        public static int GetDepartment(string ufDataString, string name)
        {
            using (SqlConnection connection = new SqlConnection(ufDataString))
            {
                string ssql = "SELECT id FROM dbo.AA_Department WHERE name =@name";
                return connection.ExecuteScalar<int>(ssql, new { name });
            }
        }
    }
}
