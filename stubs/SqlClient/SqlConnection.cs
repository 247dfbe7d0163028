// Stand-in for System.Data.SqlClient: the T+ database is SQL Server, which can't run here, so
// this connection is a SQLite one ("Data Source=<file>") whose commands turn the T-SQL that the
// library sends into SQLite's. A database with no tables gets them from tplus.sql beside it.
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Dapper;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        static SqlConnection()
        {
            SqlMapper.AddTypeHandler(new DecimalHandler());
        }

        public SqlConnection(string connectionString) : base(connectionString)
        {
        }

        public override void Open()
        {
            base.Open();
            using var command = base.CreateCommand();
            command.CommandText = "select count(*) from sqlite_master where type = 'table'";
            if ((long)command.ExecuteScalar() == 0)
            {
                command.CommandText = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(SqlConnection).Assembly.Location), "tplus.sql"));
                command.ExecuteNonQuery();
            }
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCommand { Connection = this };
        }
    }

    public class SqlCommand : SqliteCommand
    {
        private static readonly Regex Top = new Regex(@"^(\s*select\s+)top\s+(\d+)\s+(.*?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public override string CommandText
        {
            get => base.CommandText;
            set
            {
                var sql = Regex.Replace(value ?? "", @"\bdbo\.", "", RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
                sql = Top.Replace(sql, "$1$3 limit $2");
                base.CommandText = Regex.Replace(sql, @"SCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            }
        }
    }

    /// <summary>
    /// SQLite keeps a whole decimal as an integer and any other as a real, where SQL Server gives
    /// a decimal either way: Dapper reads both into decimal properties.
    /// </summary>
    internal class DecimalHandler : SqlMapper.TypeHandler<decimal>
    {
        public override decimal Parse(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public override void SetValue(IDbDataParameter parameter, decimal value)
        {
            parameter.Value = value;
        }
    }
}
