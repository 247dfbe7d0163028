using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Dapper;
using LanvoBex.TPlus.Models;

namespace LanvoBex.TPlus.Tests
{
    /// <summary>A new stand-in T+ database file, with the sample master records of tplus.sql.</summary>
    public class StandInDatabase
    {
        /// <summary>
        /// A Guid file name in the temp folder keeps every instance's data apart. UserNum "admin"
        /// matches the sample user with code 001.
        /// </summary>
        public DBZtinfoView Info { get; } = new DBZtinfoView
        {
            UfDataString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"),
            UserNum = "admin"
        };

        public string Conn => Info.UfDataString;

        public List<T> Query<T>(string sql, object param = null)
        {
            using var connection = new SqlConnection(Conn);
            return connection.Query<T>(sql, param).ToList();
        }

        public void Execute(string sql, object param = null)
        {
            using var connection = new SqlConnection(Conn);
            connection.Execute(sql, param);
        }
    }
}
