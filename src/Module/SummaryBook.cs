using Dapper;
using System;
using System.Data.SqlClient;
using System.Text;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Module
{
    public class SummaryBook
    {
        /// <summary>
        /// Returns the latest balance row for one inventory item in one warehouse. Only FinalAmount
        /// and FinalQuantity are selected, so BeginQuantity stays 0.
        /// </summary>
        public static SummaryBookView GetSummaryBook(string conn, DateTime Perioddate, int Idinventory, int Idwarehouse)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(conn))
                {
                    // Year plus two-digit month, so every day of a month maps to the same
                    // six-character period that AccountYearPeriod is compared against.
                    string time = Perioddate.ToString("yyyyMM");
                    StringBuilder sbsql = new StringBuilder();
                    sbsql.AppendLine("select top 1 FinalAmount,FinalQuantity      ");
                    sbsql.AppendLine("              from ST_SummaryBook             ");
                    // The filter keeps periods up to the requested one, and the descending order
                    // with top 1 then picks the most recent. A request for a month with no entries
                    // therefore still returns the last earlier balance.
                    sbsql.AppendLine(string.Format("              where AccountYearPeriod <= N'{0}'  and(Idinventory = N'{1}' AND Idwarehouse = N'{2}') ", time, Idinventory, Idwarehouse));
                    sbsql.AppendLine("              order by AccountYearPeriod desc ");
                    return connection.QuerySingle<SummaryBookView>(sbsql.ToString());
                }
            }
            catch
            {
                // QuerySingle throws when no row exists, so null stands both for "no balance yet"
                // and for any query or connection failure.
                return null;
            }
        }
    }
}
